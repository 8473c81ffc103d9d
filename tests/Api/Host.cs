using DB.Api;
using SKETCHLib;
using Xunit;

namespace Tests.Api
{
    /// <summary>
    /// Does the host's part: fills the host module's stand-in and starts the API with it.
    /// </summary>
    static class Host
    {
        public static Environment Start(Sketch sketch)
        {
            var environment = new Environment();
            Assert.True(environment.Initialise(sketch, new VersionInfo { Major = 9 }, "plugins", "scripts", "energyplus/"));
            return environment;
        }

        /// <summary>
        /// A site with one building, one building block and one zone with one wall.
        /// </summary>
        public static Sketch Model()
        {
            var sketch = new Sketch();
            var wall = new SketchDSurface { Area = 12, Tilt = 90, Azimuth = 180 };
            var zone = new SketchDZone { Name = "Office", FloorArea = 20, Volume = 60, Handle = 7 };
            zone.Surfaces.Add(wall);
            var block = new SketchDPerimeterBlock();
            block.Zones.Add(zone);
            var building = new SketchDBuilding();
            building.PerimeterBlocks.Add(block);
            sketch.Site.Buildings.Add(building);
            return sketch;
        }
    }
}
