/*
 * Checks Filter<TClass> and Filter against the People records: connector order, the null, empty
 * and blank cases, dotted paths, an empty filter and an unknown name.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Xunit;

namespace GaltaZa.ExpressionBuilder.Tests;
public class FilterTests
{
    [Fact]
    public void FilterOfClassGoesIntoWhere()
    {
        var filter = new Filter<Person>();
        // The Or sits on the Email statement, so this reads (Name and Email) or Nick. Ann has
        // both; cid and dee have a Nick, dee's being blank.
        filter.IsNotEmpty(p => p.Name).And().IsNotEmpty<Person, string?>("Email", Connector.Or).IsNotEmpty(p => p.Nick);

        Assert.Equal(["ann", "cid", "dee"], People.All.AsQueryable().Where(filter).Select(p => p.Id));
    }

    [Fact]
    public void FilterOfTypeBuildsTheLambda()
    {
        var filter = new Filter(typeof(Person));
        // Email and Name are both filled only for ann.
        filter.IsNotEmpty("Email", Connector.And).IsNotEmpty((Person p) => p.Name);

        var test = (Func<Person, bool>)filter.BuildExpression().Compile();
        Assert.Equal(["ann"], People.All.Where(test).Select(p => p.Id));
    }

    [Theory]
    [InlineData(null, false)]
    [InlineData("", false)]
    [InlineData("  ", true)]
    public void IsNotEmptyKeepsOnlyNonNullNonEmptyStrings(string? name, bool kept)
    {
        var filter = new Filter<Person>();
        filter.IsNotEmpty(p => p.Name);

        Assert.Equal(kept, ((Expression<Func<Person, bool>>)filter).Compile()(new Person("x", name, null, null)));
    }

    [Fact]
    public void StatementsJoinLeftToRightAndNoneKeepsAll()
    {
        var filter = new Filter<Person>();
        // Join order gives (Name or Email) and Nick. Ann and bob lack a Nick, and dee's Name and
        // Email are empty, leaving cid.
        filter.IsNotEmpty(p => p.Name).Or().IsNotEmpty(p => p.Email).And().IsNotEmpty(p => p.Nick);

        Assert.Equal(["cid"], People.All.AsQueryable().Where(filter).Select(p => p.Id));
        // An empty filter builds x => true and keeps all four.
        Assert.Equal(4, People.All.AsQueryable().Where(new Filter<Person>()).Count());
    }

    [Fact]
    public void StringFormFollowsADottedPath()
    {
        var filter = new Filter<Person>();
        filter.IsNotEmpty<Person, string?>("Address.City");

        var people = new[] { new Person("oslo", null, null, null, new("Oslo")), new Person("none", null, null, null, new("")) };
        Assert.Equal(["oslo"], people.AsQueryable().Where(filter).Select(p => p.Id));
    }

    /// <summary>
    /// Person has no Age, so adding the statement throws ArgumentException from
    /// Expression.PropertyOrField.
    /// </summary>
    [Fact]
    public void UnknownPropertyNameFails()
        => Assert.Throws<ArgumentException>(() => new Filter<Person>().IsNotEmpty<Person, string>("Age"));
}
