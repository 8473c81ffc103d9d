/*
 * Checks the factory and document wrappers: geometry handed to the host as text, buildings created
 * on the site or from bookmarks, and project files created, opened and saved. Host actions are
 * checked through the last entry of sketch.Calls. Bad arguments and missing files are expected to
 * raise exceptions.
 */
using System;
using System.IO;
using System.Linq;
using DB.Api;
using SKETCHLib;
using Xunit;

namespace Tests.Api
{
    public class FactoryTests
    {
        [Fact]
        public void CreatesBuildingsAndGeometry()
        {
            var sketch = Host.Model();
            var polygon = new SketchDPolygon();
            // Unset coordinates are 0, so the vertices are (1,0,0), (5,0,0) and (5,3,0).
            polygon.Vertices.AddRange(new[] { new SketchDPoint { X = 1 }, new SketchDPoint { X = 5 }, new SketchDPoint { X = 5, Y = 3 } });
            sketch.Site.Buildings[0].PerimeterBlocks[0].Zones[0].FloorPolygons.Polygons.Add(polygon);
            var environment = Host.Start(sketch);
            var factory = environment.FactoryOperations;
            var points = environment.Site.Buildings[0].BuildingBlocks[0].Zones[0].FloorPolygons[0].Vertices;

            Assert.True(factory.CreateExternalPerimeter(points));
            // Each point is sent as x y z separated by spaces, points are joined by semicolons,
            // and the given order is kept, as the reversed call shows.
            Assert.Equal("CreateExternalPerimeter(1 0 0;5 0 0;5 3 0)", sketch.Calls.Last());
            Assert.True(factory.CreateInternalPartitions(points.Reverse()));
            Assert.Equal("CreateInternalPartitions(5 3 0;5 0 0;1 0 0)", sketch.Calls.Last());
            factory.CreateShadingSurfaceList(true, false);
            // Booleans reach the host as 1 and 0.
            Assert.Equal("CreateShadingSurfaceList(1,0)", sketch.Calls.Last());

            var building = environment.Site.CreateBuilding();
            Assert.Equal(2, environment.Site.Buildings.Count);
            building.CreateNgPerimeterBlock(3);
            Assert.Equal(3, environment.Site.Buildings[1].BuildingBlocks.Single().Zones.Count);
            Assert.True(factory.CreateNewBuilding());
            Assert.Equal(3, environment.Site.Buildings.Count);

            var empty = Host.Start(new Sketch());
            // On a model with no buildings, CreateNewBuilding leaves exactly one.
            Assert.True(empty.FactoryOperations.CreateNewBuilding());
            Assert.Single(empty.Site.Buildings);
        }

        [Fact]
        public void CreatesBuildingsFromBookmarks()
        {
            var environment = Host.Start(Host.Model());
            var building = environment.Site.Buildings[0];

            building.CreateBookmark();
            // The bookmark is taken before the second block is added and keeps only the state at
            // that moment: one block, first zone Office, and no bookmarks of its own.
            building.CreateNgPerimeterBlock(2);
            Assert.Single(building.Bookmarks);
            var bookmark = environment.Site.GetBookmarkedBuilding(0, 0);
            Assert.Equal("Office", bookmark.BuildingBlocks.Single().Zones[0].Name);
            Assert.Empty(bookmark.Bookmarks);
            Assert.True(environment.FactoryOperations.CreateBuildingFromBookmark(0, 0));
            environment.Site.Buildings[1].CreateNgPerimeterBlock(1);
            // Changing the building made from the bookmark leaves the bookmark with its single
            // block.
            Assert.Single(bookmark.BuildingBlocks);
            // Only one bookmark was made, so asking for (0, 1) fails and no building is added.
            Assert.False(environment.FactoryOperations.CreateBuildingFromBookmark(0, 1));
            Assert.Equal(2, environment.Site.Buildings.Count);
            building.Bookmarks.Remove(0);
            Assert.Empty(building.Bookmarks);
        }

        [Fact]
        public void OpensAndSavesProjectDocuments()
        {
            var sketch = new Sketch();
            var environment = Host.Start(sketch);
            var documents = environment.DocumentFileOperations;

            // With no active project, Save answers false, and Open on a folder that doesn't exist
            // also answers false. Create makes the project active, after which Save succeeds.
            Assert.False(documents.Save());
            Assert.False(documents.Open("model", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())));
            Assert.True(documents.Create("model", Path.GetTempPath()));
            Assert.True(environment.IsActiveProject);
            Assert.True(documents.SaveAs("copy", Path.GetTempPath()));
            Assert.Equal("DocumentFileSaveAs(copy," + Path.GetTempPath() + ")", sketch.Calls.Last());
            Assert.True(documents.Save());
        }

        [Fact]
        public void DocumentArgumentsAndFilesAreCheckedFirst()
        {
            // The project is active, so the exceptions below come from the empty name or folder
            // arguments.
            var environment = Host.Start(new Sketch { ActiveProject = true });
            var documents = environment.DocumentFileOperations;
            var missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dsbpro");

            Assert.ThrowsAny<ArgumentException>(() => documents.Create("", "folder"));
            Assert.ThrowsAny<ArgumentException>(() => documents.Open("model", ""));
            Assert.ThrowsAny<ArgumentException>(() => documents.SaveAs("", "folder"));
            // A missing file raises FileNotFoundException, while an existing file, here an empty
            // temporary one, is accepted.
            Assert.Throws<FileNotFoundException>(() => environment.ImportProject(missing, ProjectMode.Site));
            Assert.Throws<FileNotFoundException>(() => environment.ModelOperations.MergeModelData(missing));

            var file = Path.GetTempFileName();
            try
            {
                Assert.True(environment.ImportProject(file, ProjectMode.BuildingBookmark));
                Assert.True(environment.ModelOperations.MergeModelData(file));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
