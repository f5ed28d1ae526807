/*
 * Checks the region tree in RegionHelper.Data. A province holds the cities whose codes it
 * prefixes, a city holds its districts, and each child points back to the node that holds it.
 */
using System.Linq;
using PostOp.Shared.Helpers;
using Xunit;

namespace PostOp.Tests.Shared
{
    public class RegionHelperTests
    {
        [Fact]
        public void RegionsNestByCodePrefixAndKnowTheirParent()
        {
            var guangdong = RegionHelper.Data.Single(r => r.Code == "440000");
            Assert.Equal(new[] { "440100", "440300" }, guangdong.Children.Select(c => c.Code));
            var shenzhen = guangdong.Children.Single(c => c.Code == "440300");
            Assert.Equal(new[] { "福田区", "南山区" }, shenzhen.Children.Select(a => a.Name));
            Assert.Same(guangdong, shenzhen.Parent);
            Assert.Same(shenzhen, shenzhen.Children[0].Parent);
        }
    }
}
