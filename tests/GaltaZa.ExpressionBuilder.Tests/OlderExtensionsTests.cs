/*
 * Runs Or-joined filters on Filter<Person> and QueryFilterable, using extension methods resolved
 * from inside the nested Operations.Tests namespace.
 */
using System.Linq;
using GaltaZa.ExpressionBuilder.Tests;
using Xunit;

// Under GaltaZa.ExpressionBuilder.Operations, the older extension set is found first.
namespace GaltaZa.ExpressionBuilder.Operations.Tests;
public class OlderExtensionsTests
{
    [Fact]
    public void OlderSetOnFilterOfClass()
    {
        var filter = new Filter<Person>();
        // Email or Name keeps ann, bob and cid; dee's Name is empty and her Email null.
        filter.IsNotEmpty<Person, string?>("Email", Connector.Or).IsNotEmpty(p => p.Name);

        Assert.Equal(["ann", "bob", "cid"], People.All.AsQueryable().Where(filter).Select(p => p.Id));
    }

    [Fact]
    public void OlderSetOnQueryFilterable()
    {
        var query = new QueryFilterable(People.All.AsQueryable());
        // Name or Email gives the same three.
        query.IsNotEmpty("Name", Connector.Or).IsNotEmpty((Person p) => p.Email);

        Assert.Equal(["ann", "bob", "cid"], query.Cast<Person>().Select(p => p.Id));
    }
}
