/*
 * Checks the API's view of a building's HVAC network: walking loops, sub-loops, components and
 * zone groups; the rules on zone lists, priorities and operation schemes; moving to HVAC objects;
 * file and path operations; deletion by handle; and the simple per-kind components. Model builds
 * the network on top of Host.Model's single zone and links parent references in both directions.
 * Each test then starts an Environment over it. Several tests check how the API turns the host's
 * comma- or semicolon-separated strings into arrays and the host's integer codes into enums.
 */
using System;
using System.IO;
using System.Linq;
using DB.Api;
using DB.Api.Exceptions;
using SKETCHLib;
using Xunit;

namespace Tests.Api
{
    public class HvacTests
    {
        /// <summary>
        /// A network with a plant loop (a boiler with a pump on its supply side, one operation
        /// scheme) and a zone group with one zone and its heating unit.
        /// </summary>
        static Sketch Model()
        {
            // The HVAC zone refers to the office zone with handle 7 from Host.Model; the zone
            // lists below name handles 7 and 8.
            var sketch = Host.Model();
            var officeZone = sketch.Site.Buildings[0].PerimeterBlocks[0].Zones[0];
            // AvailableZoneList "7,8" limits which zones the boiler's Zones setter accepts, as
            // ZoneListsTakeAvailableZonesOnly shows.
            var boiler = new SketchDHVACComponent { Type = (int)HvacComponentType.Boiler, Handle = 21, AvailableZoneList = "7,8" };
            boiler.SubComponents.Add(new SketchDHVACComponent { Handle = 22 });
            var supply = new SketchDHVACSubLoop { Type = (int)HvacLoopType.Plant };
            supply.Components.Add(boiler);
            // LoopTemperatureType code 1 is expected to read back as
            // HvacLoopTemperatureType.Variable.
            var loop = new SketchDHVACLoop { Type = (int)HvacLoopType.Plant, Handle = 11, SupplySubLoop = supply, LoopTemperatureType = 1 };
            // Parent links are set by hand in both directions; the walk test follows boiler to
            // sub-loop to loop to reach handle 11.
            supply.ParentLoop = loop;
            boiler.ParentSubLoop = supply;
            var scheme = new SketchDHVACOperationScheme();
            // The equipment list is one semicolon-separated string, read back as the array
            // {"Boiler", "Pump"}.
            scheme.Ranges.Add(new SketchDHVACOperationRange { EquipmentList = "Boiler;Pump" });
            loop.OperationSchemes.Add(scheme);
            var zone = new SketchDHVACZone { BuildingZone = officeZone };
            zone.Components.Add(new SketchDHVACComponent { Type = (int)HvacComponentType.HeatingCoil, Handle = 31 });
            var group = new SketchDHVACZoneGroup { Name = "Ground floor", Handle = 41, ZoneList = "7", AvailableZoneList = "7,8" };
            group.Zones.Add(zone);
            // The same component object sits in the zone's components and in the group's heating
            // and cooling units, so both read back handle 31.
            group.HeatingCoolingUnits.Add(zone.Components[0]);
            // An empty BuildingZoneList reads as an empty array, not as one empty entry.
            var network = new SketchDHVACNetwork { ScheduleIDList = "On,Off", BuildingZoneList = "" };
            network.Loops.Add(loop);
            network.ZoneGroups.Add(group);
            sketch.Site.Buildings[0].HVACNetwork = network;
            return sketch;
        }

        [Fact]
        public void WalksTheHvacNetwork()
        {
            var environment = Host.Start(Model());
            var network = environment.Site.Buildings[0].HvacNetwork;

            var loop = network.Loops.Single();
            Assert.Equal(HvacLoopType.Plant, loop.LoopType);
            Assert.Equal(HvacLoopTemperatureType.Variable, loop.LoopTemperatureType);
            var boiler = loop.SupplySubLoop.Components.Single();
            Assert.Equal(HvacComponentType.Boiler, boiler.ComponentType);
            Assert.Equal(22, boiler.SubComponents.Single().Handle);
            Assert.Equal(11, boiler.ParentSubLoop.ParentLoop.Handle);
            // No demand sub-loop was set, so it reads as null.
            Assert.Null(loop.DemandSubLoop);

            var group = network.ZoneGroups.Single();
            Assert.Equal("Ground floor", group.Name);
            var zone = group.Zones.Single();
            Assert.Equal("Office", zone.BuildingZone.Name);
            Assert.Equal(31, zone.Components.Single().Handle);
            Assert.Equal(31, group.HeatingCoolingUnits.Single().Handle);
            Assert.Equal(new[] { "7" }, group.ZoneList);
            Assert.Equal(new[] { "On", "Off" }, network.ScheduleIds);
            Assert.Empty(network.BuildingZones);
            // No curve list was set, so CurveIds is empty.
            Assert.Empty(network.CurveIds);
        }

        [Fact]
        public void ZoneListsTakeAvailableZonesOnly()
        {
            var environment = Host.Start(Model());
            var network = environment.Site.Buildings[0].HvacNetwork;
            var boiler = network.Loops[0].SupplySubLoop.Components[0];
            var group = network.ZoneGroups[0];

            // The boiler's Zones setter accepts only handles in its available list "7,8"; "9" is
            // refused with ArgumentException.
            boiler.Zones = new[] { "7", "8" };
            Assert.Equal(new[] { "7", "8" }, boiler.Zones);
            Assert.Throws<ArgumentException>(() => boiler.Zones = new[] { "9" });
            // The group's AvailableZones splits its own "7,8" list.
            Assert.Equal(new[] { "7", "8" }, group.AvailableZones);

            boiler.HeatingPriority = 2;
            Assert.Equal(2, boiler.HeatingPriority);
            // A heating priority of 2 is kept, while a cooling priority of 0 is refused.
            Assert.Throws<ArgumentException>(() => boiler.CoolingPriority = 0);
        }

        [Fact]
        public void OperationSchemesHoldRangesWithTheirEquipment()
        {
            var environment = Host.Start(Model());
            var loop = environment.Site.Buildings[0].HvacNetwork.Loops[0];

            var range = loop.OperationSchemes.Single().Ranges.Single();
            Assert.Equal(new[] { "Boiler", "Pump" }, range.Equipment);
            // The indices are scheme, then range. Scheme 0 has one range, so range index 1 is
            // refused with false.
            Assert.True(loop.SetOperationSchemeEquipment(0, 0, new[] { "Boiler" }));
            Assert.Equal(new[] { "Boiler" }, loop.GetOperationSchemeEquipment(0, 0));
            Assert.False(loop.SetOperationSchemeEquipment(0, 1, new[] { "Boiler" }));

            // Growing to two schemes and then setting a range count of 3 on the new scheme adds
            // ranges whose equipment is empty.
            loop.SetNumberOfOperationSchemes(2);
            var schemes = loop.OperationSchemes;
            Assert.Equal(2, schemes.Count);
            schemes[1].Ranges.Count = 3;
            Assert.Equal(3, schemes[1].Ranges.Count);
            Assert.Empty(schemes[1].Ranges[2].Equipment);
        }

        [Fact]
        public void GoesToHvacObjectsAndReportsTheCurrentOne()
        {
            var sketch = Model();
            // The host reports the object type as a string code. "6" is expected to read as Zone,
            // and an empty string makes parsing throw FormatException further down.
            sketch.HVACObjectType = "6";
            sketch.HVACZoneGroupIndex = 0;
            sketch.HVACZoneIndex = 2;
            var environment = Host.Start(sketch);
            var operations = environment.HvacOperations;

            Assert.Equal(HvacObjectType.Zone, operations.CurrentObjectType);
            // GotoZone fills environment.CurrentIndices with building 0, block 0 and zone 0. These
            // go to the host together with the HVAC indices from the host's zone group 0 and HVAC
            // zone 2.
            Assert.True(environment.GotoZone(0, 0, 0));
            Assert.True(operations.GotoSystemObject(HvacObjectType.LoopComponent, DecompositionLevel.HvacLoopComponent,
                                                     environment.CurrentIndices, operations.CurrentIndices));
            // The expected string fixes the order in which the object type, the level and the
            // indices reach the host.
            Assert.Equal("GoToHVACSystemObject(LOOPCOMPONENT,LOOPCOMPONENT,0,-1,0,2,-1,-1,-1)", sketch.Calls.Last());
            Assert.Equal(2, operations.CurrentHvacZoneIndex);

            sketch.HVACObjectType = "";
            Assert.Throws<FormatException>(() => operations.CurrentObjectType);
            // Without an HVAC network the goto returns false rather than throwing.
            sketch.Site.Buildings[0].HVACNetwork = null;
            Assert.False(operations.GotoSystemObject(HvacObjectType.System, DecompositionLevel.HvacSystem,
                                                      environment.CurrentIndices, operations.CurrentIndices));
        }

        [Fact]
        public void HvacFilesAndPathsReachTheHost()
        {
            var sketch = Model();
            sketch.ActiveProject = true;
            var operations = Host.Start(sketch).HvacOperations;
            // A fresh GUID under the temp folder names a folder that does not exist.
            var missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

            // DataPath refuses a missing folder with EnvironmentException but accepts an existing
            // one.
            Assert.Throws<EnvironmentException>(() => operations.DataPath = missing);
            operations.DataPath = Path.GetTempPath();
            operations.ImagePath = Path.GetTempPath();
            // Importing a missing file reports false.
            Assert.False(operations.Import(missing, true));
            Assert.True(operations.Export("system.hvac"));
            Assert.True(operations.Destroy());
            Assert.Contains("ExportHVACSystem(system.hvac)", sketch.Calls);
        }

        [Fact]
        public void DeletesHvacObjectsByHandle()
        {
            var environment = Host.Start(Model());
            var network = environment.Site.Buildings[0].HvacNetwork;
            var supply = network.Loops[0].SupplySubLoop;

            // A handle not in the sub-loop, such as 99, gives false; 21 is the boiler.
            Assert.False(supply.DeleteComponent(99));
            Assert.True(supply.DeleteComponent(21));
            Assert.Empty(supply.Components);
            // DeleteObject on the network finds zone group 41 by its handle.
            Assert.True(network.DeleteObject(41));
            Assert.Empty(network.ZoneGroups);
        }

        [Fact]
        public void SimpleHvacComponentsAreAddedAndRemovedByKind()
        {
            var sketch = Host.Model();
            var environment = Host.Start(sketch);
            var building = environment.Site.Buildings[0];

            // The components land in one host list in add order: the AHU at 0, the boilers at 1
            // and 2 and the chiller at 3. Each typed list then holds only its own kind.
            building.AddAhuHvacComponent();
            building.AddBoilerHvacComponent();
            building.AddBoilerHvacComponent();
            building.AddChillerHvacComponent();
            Assert.Equal(new[] { 1, 2, 1 }, new[] { building.AhuHvacComponents.Count, building.BoilerHvacComponents.Count, building.ChillerHvacComponents.Count });

            // Index 2 of the host list is the second boiler, so its attribute shows on
            // BoilerHvacComponents[1] and parses as 0.9.
            sketch.Site.Buildings[0].SimpleHVACComponents[2].AddAttribute("Efficiency", "0.9");
            Assert.Equal(0.9, building.BoilerHvacComponents[1].GetAttributeAsDouble("Efficiency"));
            // Removing boiler 0 moves the second boiler to index 0 and leaves the AHU untouched.
            building.RemoveBoilerHvacComponent(0);
            Assert.Equal("0.9", building.BoilerHvacComponents.Single().GetAttribute("Efficiency"));
            Assert.Single(building.AhuHvacComponents);
        }
    }
}
