/*
 * Checks that each filterable kind yields only the People that pass, through LINQ operators
 * applied to the wrapper itself.
 */
using System.Collections;
using System.Linq;
using Xunit;

namespace GaltaZa.ExpressionBuilder.Tests;
public class FilterableTests
{
    [Fact]
    public void FilterableOfClassEnumeratesKeptItems()
    {
        var people = new Filterable<Person>(People.All);
        // Email or Nick keeps ann, cid and dee; bob's Email is empty and he has no Nick.
        people.IsNotEmpty<Person, string?>("Email", Connector.Or).IsNotEmpty(p => p.Nick);

        Assert.Equal(["ann", "cid", "dee"], people.Select(p => p.Id));
    }

    [Fact]
    public void FilterableOfTypeEnumeratesKeptItems()
    {
        // An ArrayList gives the untyped Filterable a non-generic source.
        var people = new Filterable(new ArrayList(People.All), typeof(Person));
        people.IsNotEmpty((Person p) => p.Nick).Or().IsNotEmpty("Email");

        Assert.Equal(["ann", "cid", "dee"], people.Cast<Person>().Select(p => p.Id));
    }

    [Fact]
    public void QueryFilterableRunsTheWhereQuery()
    {
        var query = new QueryFilterable(People.All.AsQueryable());
        // Name and Email keep only ann, as bob's Email is empty.
        query.IsNotEmpty("Name").And().IsNotEmpty((Person p) => p.Email);

        Assert.Equal(["ann"], query.Cast<Person>().Select(p => p.Id));
    }
}
