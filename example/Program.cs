/*
 * Builds a small model of two zones in one perimeter block of one building, starts
 * DB.Api.Environment on it and raises one BuildingSelected event. It then reads the first block's
 * zones back through the environment, prints them and saves them as a CSV report in the folder
 * given as the only argument. The exit code is 1 for a wrong argument count, a failed Initialise
 * or an unsaved report, and 0 only when the report was written.
 */
using System;
using System.IO;
using QuariRen.Utility.ReportGeneration.TabularData;
using QuariRen.Utility.ReportGeneration.TabularReport;
using SKETCHLib;

namespace Example
{
    /// <summary>
    /// Does the host's part with the SKETCHLib stand-in, then reads the zones as a plug-in does and
    /// writes them as a CSV report.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("Usage: mono Example.exe <report folder>");
                return 1;
            }

            // The host's part: its model, the API started with its module, one host event.
            var sketch = new Sketch();
            var block = new SketchDPerimeterBlock();
            block.Zones.Add(new SketchDZone { Name = "Office", FloorArea = 24.5, Volume = 66.2 });
            block.Zones.Add(new SketchDZone { Name = "Store", FloorArea = 8, Volume = 21.6 });
            var building = new SketchDBuilding();
            building.PerimeterBlocks.Add(block);
            sketch.Site.Buildings.Add(building);

            var environment = new DB.Api.Environment();
            var version = new DB.Api.VersionInfo { Major = 1, Minor = 0 };
            // When Initialise returns false, the program stops here with exit code 1, before any
            // zones are read.
            if (!environment.Initialise(sketch, version, "plugins", "scripts", "energyplus/"))
            {
                Console.WriteLine("The API did not start.");
                return 1;
            }

            // Starts at -1, so the last console line shows -1 if the event never reaches the
            // handler.
            int selected = -1;
            environment.GlobalEvents.BuildingSelected += index => selected = index;
            sketch.Raise("BuildingSelected", 0);

            // The plug-in's part.
            var zones = environment.Site.Buildings[0].BuildingBlocks[0].Zones;
            // One row per zone and three columns. Rows, like columns, are numbered from 1 in this
            // code, so the two zones fill rows 1 and 2.
            var table = new TabularData(zones.Count, 3);
            table.SetHeaderCell(1, "Zone");
            table.SetHeaderCell(2, "Floor area");
            table.SetHeaderCell(3, "Volume");
            int row = 1;
            foreach (var zone in zones)
            {
                Console.WriteLine("{0}: floor area {1} m2, volume {2} m3", zone.Name, zone.FloorArea, zone.Volume);
                // ToString uses the current culture, so 24.5 is written as 24,5 where the comma is
                // the decimal separator.
                table.SetTableRow(row++, new[] { zone.Name, zone.FloorArea.ToString(), zone.Volume.ToString() });
            }
            Console.WriteLine("BuildingSelected delivered building {0}", selected);

            string path = Path.Combine(args[0], "zones.csv");
            bool saved = new CSVReport(table.GetTableAsCSV(), "Zones").SaveReport(path);
            Console.WriteLine(saved ? "Report written to " + path : "Report not written");
            return saved ? 0 : 1;
        }
    }
}
