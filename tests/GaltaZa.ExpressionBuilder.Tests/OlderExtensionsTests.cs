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
        filter.IsNotEmpty<Person, string?>("Email", Connector.Or).IsNotEmpty(p => p.Name);

        Assert.Equal(["ann", "bob", "cid"], People.All.AsQueryable().Where(filter).Select(p => p.Id));
    }
}
