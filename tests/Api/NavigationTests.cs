/*
 * Walks Host.Model's single chain from site to building, block, zone and surface, each level
 * holding exactly one item.
 */
using System.Linq;
using Xunit;

namespace Tests.Api
{
    public class NavigationTests
    {
        [Fact]
        public void WalksSiteToSurfaces()
        {
            var environment = Host.Start(Host.Model());

            var zone = environment.Site.Buildings.Single().BuildingBlocks.Single().Zones.Single();
            Assert.Equal("Office", zone.Name);
            Assert.Equal(12, zone.Surfaces.Single().Area);
        }
    }
}
