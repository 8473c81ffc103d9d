/*
 * Checks the API's file wrappers against a Sketch host object: gbXML export and reading, gbXML
 * loading, DXF import with its layers and bounds, drawing bitmaps, and the site's DXF exports.
 * Each test fills the Sketch's fields, starts an Environment through Host.Start, and reads the
 * results through the API. Where the API forwards work to the host, the test checks the call
 * strings the Sketch records in its Calls lists. Changes made on the Sketch after start show up
 * through the API, so the wrappers are expected to read the host on each access.
 */
using System;
using System.IO;
using System.Linq;
using DB.Api;
using SKETCHLib;
using Xunit;

namespace Tests.Api
{
    public class FileTests
    {
        /// <summary>
        /// Builds a gbXML file with one construction, layer, material and window type. The same
        /// layer and material objects hang under the construction and also sit in the file's own
        /// lists, so the test can read them by either path.
        /// </summary>
        static SketchDGBXMLFile GbXml()
        {
            var brick = new SketchDGBXMLMaterial { ID = "mat-1", Name = "Brick", Thickness = 0.1, Conductivity = 0.77 };
            var layer = new SketchDGBXMLLayer { ID = "layer-1" };
            layer.Materials.Add(brick);
            var wall = new SketchDGBXMLConstruction { ID = "con-1", Name = "Wall", UValue = 0.35 };
            wall.Layers.Add(layer);
            var glazing = new SketchDGBXMLWindowType { ID = "win-1", Name = "Double", Transmittance = 0.7 };
            glazing.SolarHeatGainCoefficients.AddRange(new[] { "0.6", "0.55" });
            // The four statistics are read back in this order as raw spaces, plan extrusions,
            // non-plan extrusions and badly formed spaces.
            var file = new SketchDGBXMLFile { FileStatistics = new[] { 4, 3, 1, 0 } };
            file.Constructions.Add(wall);
            file.Layers.Add(layer);
            file.Materials.Add(brick);
            file.WindowTypes.Add(glazing);
            file.IntersectingSpaces.Add("space-2");
            return file;
        }

        [Fact]
        public void ExportsAndReadsGbXml()
        {
            var sketch = new Sketch { ActiveProject = true, GBXMLFile = GbXml() };
            var operations = Host.Start(sketch).GbXmlFileOperations;

            // Export succeeds here with an active project and a gbXML file set; the next test
            // shows it returning false without them.
            Assert.True(operations.Export("model.xml"));
            var file = operations.Current;
            var construction = file.Constructions.Single();
            Assert.Equal("Wall", construction.Name);
            Assert.Equal(0.35, construction.UvValue);
            Assert.Equal("Brick", construction.Layers.Single().Materials.Single().Name);
            Assert.Equal("layer-1", file.Layers.Single().Id);
            Assert.Equal(0.77, file.Materials.Single().Conductivity);
            var windowType = file.WindowTypes.Single();
            Assert.Equal(0.7, windowType.Transmittance);
            Assert.Equal(new[] { "0.6", "0.55" }, windowType.SolarHeatGainCoefficients);
            Assert.Equal("space-2", file.IntersectingSpaces.Single());
            var statistics = file.FileStatistics;
            Assert.Equal(new[] { 4, 3, 1, 0 }, new[] { statistics.RawSpacesCount, statistics.PlanExtrusionsCount, statistics.NonPlanExtrusionsCount, statistics.BadlyFormedSpacesCount });
        }

        [Fact]
        public void GbXmlNeedsAPathAProjectAndALoadedFile()
        {
            var sketch = new Sketch();
            var operations = Host.Start(sketch).GbXmlFileOperations;

            // ThrowsAny accepts ArgumentException or any subclass, so an empty path may be refused
            // with a more specific argument exception.
            Assert.ThrowsAny<ArgumentException>(() => operations.Export(""));
            // With no active project and no gbXML file, Export reports false rather than throwing,
            // and there is no current file.
            Assert.False(operations.Export("model.xml"));
            Assert.Null(operations.Current);

            // Once the host's file is set, Current on the same operations object is no longer
            // null.
            sketch.GBXMLFile = new SketchDGBXMLFile();
            var file = operations.Current;
            Assert.False(file.IsLoaded);
            // ImportModel fails until a file has been loaded.
            Assert.False(file.ImportModel());
            // GetTempFileName creates an empty file on disk, so LoadFile gets a path that exists;
            // the finally block deletes it even if the assertion fails.
            var path = Path.GetTempFileName();
            try
            {
                Assert.True(file.LoadFile(path));
            }
            finally
            {
                File.Delete(path);
            }
            // The loaded state outlasts deleting the file, and the import now succeeds.
            Assert.True(file.IsLoaded);
            Assert.True(file.ImportModel());
            Assert.Null(file.GetBitmap(ViewRotationType.Plan));
        }

        [Fact]
        public void ImportsDxfFilesAndReadsTheirLayersAndBounds()
        {
            var sketch = new Sketch();
            var operations = Host.Start(sketch).DxfFileOperations;
            var path = Path.GetTempFileName();
            try
            {
                // Import succeeds on the existing temp file, but the same call after the delete
                // returns false, so a missing path gives false rather than an exception.
                Assert.True(operations.Import(path, 1, 0.1, 3));
            }
            finally
            {
                File.Delete(path);
            }
            Assert.False(operations.Import(path, 1, 0.1, 3));

            var dxf = sketch.DXFFile;
            // Range is read as minimum X, minimum Y, maximum X, maximum Y. The extents are 10−2 =
            // 8 and 8−4 = 4, and the centre is ((2+10)/2, (4+8)/2) = (6, 6).
            dxf.Range = new double[] { 2, 4, 10, 8 };
            dxf.LayerNames.AddRange(new[] { "Walls", "Doors" });
            dxf.LayerActive.AddRange(new[] { true, false });
            var file = operations.Current;
            file.FontHeight = 3;
            var bounds = file.Bounds;
            Assert.Equal(new[] { 8.0, 4.0, 6.0, 6.0 }, new[] { bounds.ExtentX, bounds.ExtentY, bounds.Centre.X, bounds.Centre.Y });
            // MaxPoint lies on the boundary and still counts as inside. Moving its X to 1, left of
            // the minimum 2, puts it outside.
            var point = bounds.MaxPoint;
            Assert.True(bounds.Contains(point));
            point.X = 1;
            Assert.False(bounds.Contains(point));
            // FontHeight set on the wrapper is written through to the host's DXF file.
            Assert.Equal(3, dxf.FontHeight);

            var layers = file.Layers;
            Assert.Equal(new[] { "Walls", "Doors" }, layers.Select(l => l.Name));
            // Renaming or activating a layer wrapper writes back to the host's parallel LayerNames
            // and LayerActive lists at the same index.
            layers[1].Name = "Openings";
            layers[1].IsActive = true;
            Assert.Equal("Openings", dxf.LayerNames[1]);
            Assert.True(layers[1].IsActive);

            // After Destroy there is no current DXF file.
            operations.Destroy();
            Assert.Null(operations.Current);
        }

        [Fact]
        public void ImportsDrawingBitmapsAndExportsZones()
        {
            var sketch = Host.Model();
            var environment = Host.Start(sketch);
            var bitmaps = environment.DrawingBitmapOperations;

            // The failed import of a missing bitmap records no host call, since Calls below holds
            // only the two later calls.
            Assert.False(bitmaps.Import(Path.Combine(Path.GetTempPath(), "missing.bmp"), 0));
            bitmaps.SetTransparency(40);
            bitmaps.Destroy();
            Assert.Equal(new[] { "SetDrawingBitmapTransparency(40)", "DestroyDrawingBitmap()" }, sketch.Calls);

            // The boolean argument reaches the host as 1, as the next assertion shows.
            Assert.True(environment.Site.ExportZonesToDxfFile("zones.dxf", 4, true));
            Assert.Equal("ExportZonesToDXFFile(zones.dxf,4,1)", sketch.Site.Calls.Last());
            Assert.True(environment.Site.ExportSlabGeometryToDxfFile("slab.dxf"));
            // With no buildings left, both site exports return false.
            sketch.Site.Buildings.Clear();
            Assert.False(environment.Site.ExportSlabGeometryToDxfFile("slab.dxf"));
            Assert.False(environment.Site.ExportZonesToDxfFile("zones.dxf", 4, true));
        }
    }
}
