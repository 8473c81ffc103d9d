/*
 * Checks the data side of the environment wrappers: attributes and data objects, tables with
 * fields, records and categories, component and template stores, and the assembly library. Each
 * test builds host state on a Sketch, wraps it with Host.Start and checks that wrapper reads and
 * writes reach the same host objects. Depending on the member, a host failure answered as 0 or
 * null becomes false, null or an exception, and the error test pins down which.
 */
using System;
using System.IO;
using System.Linq;
using SKETCHLib;
using Xunit;

namespace Tests.Api
{
    public class DataTests
    {
        [Fact]
        public void ReadsAndWritesAttributes()
        {
            var sketch = Host.Model();
            var zoneObject = sketch.Site.Buildings[0].PerimeterBlocks[0].Zones[0];
            zoneObject.AddAttribute("Occupancy", "12");
            zoneObject.AddAttribute("Heated", "1");
            zoneObject.AddAttribute("Cooled", "0");
            zoneObject.AddAttribute("Setpoint", "21.5");
            zoneObject.AttributeDataObjects.Add(new SketchDDataObject { Name = "Activity", Value = "Office" });
            zoneObject.HardAttributes.Add(new SketchDDataObject { Name = "Area", Value = "20", Default = true });
            var environment = Host.Start(sketch);
            var site = environment.Site;
            var zone = site.Buildings[0].BuildingBlocks[0].Zones[0];

            site.AddAttribute("Location", "Leeds");
            Assert.True(site.SetAttribute("Location", "York"));
            // The host only updates names that already exist, so setting the unknown Climate
            // answers false.
            Assert.False(site.SetAttribute("Climate", "mild"));
            Assert.Equal("York", site.GetAttribute("Location"));
            Assert.Equal(12, zone.GetAttributeAsInt("Occupancy"));
            Assert.Equal(21.5, zone.GetAttributeAsDouble("Setpoint"));
            Assert.Equal(12, zone.GetIntegerAttribute("Occupancy"));
            // GetAttributeAsInt parses strictly, so 21.5 throws FormatException instead of being
            // cut to an integer.
            Assert.Throws<FormatException>(() => zone.GetAttributeAsInt("Setpoint"));
            // Heated holds 1, a nonzero integer, and counts as true; Cooled holds 0 and is neither
            // nonzero nor the word true.
            Assert.True(zone.IsAttributeTrue("Heated"));
            Assert.False(zone.IsAttributeTrue("Cooled"));

            var activity = zone.GetAttributeDataObject("Activity");
            Assert.Equal("Office", activity.Attribute);
            // Attribute is the host object's Value, and writing it changes that host object in
            // place.
            activity.Attribute = "Store";
            Assert.Equal("Store", zoneObject.AttributeDataObjects[0].Value);
            Assert.Null(zone.GetAttributeDataObject("Lighting"));
            var area = zone.HardAttributes.Single();
            Assert.Equal("Area", area.Name);
            Assert.True(area.IsDefault);
        }

        [Fact]
        public void KeepsTablesWithRecordsFieldsAndCategories()
        {
            var sketch = Host.Model();
            var environment = Host.Start(sketch);
            var site = environment.Site;

            // A table made with one field gets it named Field1. AddField then appends Use at index
            // 1, with none as the value for records that never set it, as Store shows.
            var table = site.AddTable("Rooms", 1);
            table.AddField("Use", "none");
            var office = table.AddRecord();
            office[0] = "Office";
            office["Use"] = "work";
            var store = table.AddRecord();
            store[0] = "Store";
            store.IsUsed = true;

            var rooms = site.GetTable("Rooms");
            Assert.Equal(2, rooms.Records.Count);
            // Field 0 is the record key, which the string indexer searches, so an unknown key such
            // as Hall gives null.
            Assert.Equal("work", rooms.Records["Office"]["Use"]);
            Assert.Equal("none", rooms.Records[1][1]);
            Assert.True(rooms.Records[1].IsUsed);
            Assert.Equal(new[] { "Field1", "Use" }, rooms.Fields);
            Assert.Equal(1, rooms.Fields["Use"]);
            Assert.Equal("Use", rooms.Records[0].GetKeyFromIndex(1));
            Assert.Null(rooms.Records["Hall"]);
            // Saving and reading back through AddTableFromFile keeps field names, record order and
            // values.
            var saved = Path.GetTempFileName();
            try
            {
                Assert.True(rooms.SaveToFile(saved));
                var added = site.AddTableFromFile("Saved", saved);
                Assert.Equal(new[] { "Field1", "Use" }, added.Fields);
                Assert.Equal(new[] { "Office", "Store" }, added.Records.Select(r => r[0]));
                Assert.Equal("work", added.Records["Office"]["Use"]);
            }
            finally
            {
                File.Delete(saved);
            }

            // The category is added on the host table after the wrapper was fetched, and the
            // wrapper's write replaces it, so both sides share one list.
            sketch.Site.Tables[0].Categories.Add("General");
            rooms.Categories[0] = "Spaces";
            Assert.Equal(new[] { "Spaces" }, rooms.Categories);

            // The copy keeps both records, so index 1 is Store. Clearing the copy leaves Rooms
            // untouched for the removal below.
            Assert.Equal("Store", site.CopyTable("Rooms", "Spaces").Records[1][0]);
            Assert.True(site.ClearTable("Spaces"));
            Assert.Empty(site.GetTable("Spaces").Records);
            Assert.True(rooms.RemoveRecordByIndex(0));
            Assert.Equal("Store", rooms.Records.Single()[0]);
            Assert.True(site.RemoveTable("Spaces"));
            site.RemoveAllTables();
            Assert.Null(site.GetTable("Rooms"));
        }

        [Fact]
        public void TableErrorsRaiseOrAnswerFalse()
        {
            var environment = Host.Start(Host.Model());
            var site = environment.Site;
            var zone = site.Buildings[0].BuildingBlocks[0].Zones[0];

            zone.AddTable("Loads", 2);
            // A second table of the same name on one object throws. The same name on the site is
            // accepted, since each object keeps its own tables.
            Assert.Throws<Exception>(() => zone.AddTable("Loads", 2));
            site.AddTable("Loads", 2);
            Assert.Throws<Exception>(() => site.AddTable("Loads", 2));
            // A missing file raises FileNotFoundException. An existing file that isn't a saved
            // table, here the empty temporary file, raises a plain Exception.
            Assert.Throws<FileNotFoundException>(() => site.AddTableFromFile("Imported", Path.Combine(Path.GetTempPath(), "missing.sde")));
            Assert.False(site.RemoveTable("Unknown"));
            Assert.False(site.ClearTable("Unknown"));
            Assert.Null(site.CopyTable("Unknown", "Copy"));

            var file = Path.GetTempFileName();
            try
            {
                Assert.Throws<Exception>(() => site.AddTableFromFile("Imported", file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ComponentsAndTemplatesKeepTablesAndCopyThemToTheSite()
        {
            var sketch = Host.Model();
            var environment = Host.Start(sketch);
            var components = environment.ApplicationComponents;
            var templates = environment.ApplicationTemplates;

            // Components and templates keep their own tables, and copying one to the site puts an
            // equal table there under the same name.
            components.AddTable("Constructions", 2).AddRecord()[0] = "Brick";
            templates.AddTable("Schedules", 1);
            templates.AddTable("Activities", 1);
            Assert.True(components.CopyTableToSite("Constructions"));
            Assert.Equal("Brick", environment.Site.GetTable("Constructions").Records[0][0]);
            // CopyAllTablesToSite answers how many tables it copied, here the two template tables.
            Assert.Equal(2, templates.CopyAllTablesToSite());
            Assert.NotNull(environment.Site.GetTable("Activities"));
            Assert.False(templates.CopyTableToSite("Unknown"));

            Assert.True(environment.Site.CopyTableToTemplates("Constructions"));
            Assert.NotNull(templates.GetTable("Constructions"));
            // OpenFile answers true for an existing folder and false for a fresh path that was
            // never created.
            Assert.True(templates.CreateNewFile("templates", "/tmp"));
            Assert.True(components.OpenFile("components", Path.GetTempPath()));
            Assert.False(components.OpenFile("components", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())));
            Assert.True(components.SaveFile());
            components.ClearComponents();
            Assert.Null(components.GetTable("Constructions"));
        }

        [Fact]
        public void AssemblyLibraryListsImportsExportsAndRemoves()
        {
            var sketch = new Sketch();
            sketch.AssemblyLibrary.Assemblies.Add(new SketchDAssembly { Name = "Desk", Width = 1.6, Height = 0.7, Depth = 0.8 });
            sketch.AssemblyLibrary.Assemblies.Add(new SketchDAssembly { Name = "Chair" });
            var library = Host.Start(sketch).AssemblyLibrary;

            var desk = library.Assemblies[0];
            Assert.Equal(new[] { 1.6, 0.7, 0.8 }, new[] { desk.Width, desk.Height, desk.Depth });
            desk.Name = "Table";
            Assert.Equal(new[] { "Table", "Chair" }, library.Assemblies.Select(a => a.Name));
            Assert.Null(desk.Bitmap);

            // Export answers 1 here, where only Chair of the two names is in the library. An empty
            // name list is rejected with an ArgumentException.
            Assert.Equal(1, library.ExportAssemblies("library.dat", new[] { "Chair", "Sofa" }));
            Assert.ThrowsAny<ArgumentException>(() => library.ExportAssemblies("library.dat", new string[0]));
            // Unlike AddTableFromFile, importing from a missing file answers 0 instead of
            // throwing.
            Assert.Equal(0, library.ImportAssemblies(Path.Combine(Path.GetTempPath(), "missing.dat"), new[] { "Sofa" }));
            Assert.True(library.RemoveAssembly(0));
            // After the first removal only one assembly is left, so index 1 is out of range and
            // answers false.
            Assert.False(library.RemoveAssembly(1));
            Assert.Equal("Chair", library.Assemblies.Single().Name);
        }
    }
}
