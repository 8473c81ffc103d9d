/*
 * Checks the API's model wrappers over a Sketch. The tests cover navigation from site to surfaces,
 * openings and adjacencies, selection and the current-object reports, goto calls and their index
 * order, collections that end in null and recount, geometry read as points, polygons and bounds,
 * polygons built from points, child zones, and zone and surface quantities. Model extends
 * Host.Model with a second zone (handle 8), an opening and an adjacency on the office wall, a
 * component block, a plane and an assembly instance. It returns both zones so a test can add
 * geometry before starting. Host codes are checked against the enums and types they map to, and
 * host calls through the recorded call strings.
 */
using System;
using System.Linq;
using DB.Api;
using SKETCHLib;
using Xunit;

namespace Tests.Api
{
    public class ModelTests
    {
        static SketchDPoint Point(double x, double y, double z) => new SketchDPoint { X = x, Y = y, Z = z };

        /// <summary>
        /// Builds a size-by-size square in the z = 0 plane with its area and perimeter filled in,
        /// corners running from the origin. For size 4 the area and the perimeter are both 16.
        /// </summary>
        static SketchDPolygon Square(double size)
        {
            // Type code 1 reads back as PolygonType.InternalWindowFrame.
            var polygon = new SketchDPolygon { Area = size * size, Perimeter = 4 * size, Type = 1 };
            polygon.Vertices.AddRange(new[] { Point(0, 0, 0), Point(size, 0, 0), Point(size, size, 0), Point(0, size, 0) });
            return polygon;
        }

        /// <summary>
        /// The host's model: a building with a block of two zones, the first with a wall that has an
        /// opening and an adjacency; a component block with a surface; a plane; an assembly instance.
        /// </summary>
        static Sketch Model(out SketchDZone office, out SketchDZone store)
        {
            var sketch = Host.Model();
            var building = sketch.Site.Buildings[0];
            office = building.PerimeterBlocks[0].Zones[0];
            store = new SketchDZone { Name = "Store", Handle = 8 };
            building.PerimeterBlocks[0].Zones.Add(store);
            var wall = office.Surfaces[0];
            wall.Openings.Add(new SketchDOpening { Area = 2, IndexInSurface = 0 });
            // Adjacency code 3 reads back as Adiabatic, and ZoneHandle 8 points at the store zone.
            wall.Adjacencies.Add(new SketchAdjacency { Area = 12, ZoneHandle = 8, Adjacency = 3 });
            // ParentZoneHandle 7 ties the component block to the office zone.
            var component = new SketchDComponentBlock { ParentZoneHandle = 7 };
            component.Surfaces.Add(new SketchDComponentBlockSurface { Area = 4 });
            building.ComponentBlocks.Add(component);
            building.Planes.Add(new SketchDPlane { GBXMLSurface = true });
            building.AssemblyInstances.Add(new SketchDAssemblyInstance { AssemblyName = "Desk" });
            return sketch;
        }

        [Fact]
        public void NavigatesTheModelAndSelects()
        {
            var environment = Host.Start(Model(out _, out _));
            var building = environment.Site.Buildings.Single();
            // The API's BuildingBlocks wrap the host's perimeter blocks.
            var wall = building.BuildingBlocks.Single().Zones.First().Surfaces.Single();

            Assert.Equal(2, wall.Openings.Single().Area);
            Assert.Equal(AdjacencyCondition.Adiabatic, wall.Adjacencies.Single().AdjacencyCondition);
            Assert.Equal(8, wall.Adjacencies.Single().ZoneHandle);
            Assert.Equal(4, building.ComponentBlocks.Single().Surfaces.Single().Area);
            Assert.True(building.Planes.Single().IsGbXmlSurface);
            // After Dispose the collection can still be read.
            building.AssemblyInstances.Dispose();
            Assert.Equal("Desk", building.AssemblyInstances.Single().AssemblyName);

            // Zone 1, the store, has no surfaces, so selecting surface 0 fails.
            Assert.True(building.BuildingBlocks[0].Zones[1].SelectSurface(0) == false);
            Assert.True(building.BuildingBlocks[0].Zones[0].SelectSurface(0));
            // Selecting a surface makes Surface the current object type and sets the current zone
            // index to 0.
            Assert.Equal(typeof(Surface), environment.CurrentObjectType);
            Assert.Equal(0, environment.CurrentZoneIndex);
            Assert.True(wall.IsSelected);

            Assert.True(environment.GotoZone(0, 0, 1));
            var indices = environment.CurrentIndices;
            // A zone goto leaves the surface index at -1.
            Assert.Equal(new[] { 0, 0, 1, -1 }, new[] { indices.BuildingIndex, indices.BuildingBlockIndex, indices.ZoneIndex, indices.SurfaceIndex });
            Assert.Equal(typeof(Zone), environment.CurrentObjectType);
            // Only one building exists, so building index 1 is refused.
            Assert.False(environment.GotoBuilding(1));
            Assert.True(environment.GotoSite());
            Assert.Equal(typeof(Site), environment.CurrentObjectType);
        }

        [Fact]
        public void CurrentObjectTypeFollowsTheHostsTypeString()
        {
            var sketch = Model(out _, out _);
            var environment = Host.Start(sketch);
            // Each host type string is set on the Sketch and read back. A string with no wrapper
            // type, such as "ROOF", reads as null.
            var expected = new[]
            {
                Tuple.Create("BUILDING", typeof(Building)), Tuple.Create("BUILDINGBLOCK", typeof(BuildingBlock)),
                Tuple.Create("COMPONENTBLOCK", typeof(ComponentBlock)), Tuple.Create("ASSEMBLYINSTANCE", typeof(AssemblyInstance)),
                Tuple.Create("PLANE", typeof(Plane)), Tuple.Create("ZONE", typeof(Zone)), Tuple.Create("OPENING", typeof(Opening)),
                Tuple.Create("SITE", typeof(Site)), Tuple.Create("ROOF", (Type)null)
            };
            foreach (var pair in expected)
            {
                sketch.CurrentObjectType = pair.Item1;
                Assert.Equal(pair.Item2, environment.CurrentObjectType);
            }

            // Selecting a component block surface reports ComponentBlockSurface, and selecting a
            // plane sets the current plane index.
            Assert.True(environment.Site.Buildings[0].ComponentBlocks[0].SelectSurface(0));
            Assert.Equal(typeof(ComponentBlockSurface), environment.CurrentObjectType);
            Assert.True(environment.Site.Buildings[0].SelectPlane(0));
            Assert.Equal(0, environment.CurrentPlaneIndex);
        }

        [Fact]
        public void GotoModelObjectSendsTheHostsIndexOrder()
        {
            var sketch = Model(out _, out _);
            var environment = Host.Start(sketch);
            // Each index gets a distinct value from 0 to 7, so the expected call string shows the
            // order the host receives them: building, perimeter block, component block, plane,
            // assembly instance, zone, surface, opening.
            sketch.BuildingIndex = 0;
            sketch.PerimeterBlockIndex = 1;
            sketch.ComponentBlockIndex = 2;
            sketch.PlaneIndex = 3;
            sketch.AssemblyInstanceIndex = 4;
            sketch.ZoneIndex = 5;
            sketch.SurfaceIndex = 6;
            sketch.OpeningIndex = 7;
            // The indices are read here, before ZoneIndex is set to -1. The call still carries
            // zone 5, and after the goto the current zone index reads 5 again.
            var indices = environment.CurrentIndices;
            sketch.ZoneIndex = -1;

            Assert.True(environment.GotoModelObject(ModelObjectType.Opening, DecompositionLevel.BuildingBlockZoneSurfaceOpening, indices));
            Assert.Equal("GoToModelObject(OPENING,BUILDINGBLOCK_ZONE_SURFACE_OPENING,0,1,2,3,4,5,6,7)", sketch.Calls.Last());
            Assert.Equal(5, environment.CurrentZoneIndex);

            // Building index 3 does not exist, so the goto fails.
            sketch.BuildingIndex = 3;
            Assert.False(environment.GotoModelObject(ModelObjectType.Building, DecompositionLevel.Building, environment.CurrentIndices));
        }

        [Fact]
        public void CollectionsEndWithNullAndRecountWhileEnumerating()
        {
            var sketch = Model(out _, out _);
            var environment = Host.Start(sketch);
            var zones = environment.Site.Buildings[0].BuildingBlocks[0].Zones;

            // Indexing past the end gives null rather than an exception. There are two zones, so
            // zone index 2 is null, and one building, so building index 1 is null.
            Assert.Null(zones[2]);
            Assert.Null(environment.Site.Buildings[1]);
            int seen = 0;
            // A zone added to the host during the first step is still visited, so the loop runs
            // three times instead of two.
            foreach (var zone in zones)
            {
                if (seen++ == 0) sketch.Site.Buildings[0].PerimeterBlocks[0].Zones.Add(new SketchDZone { Name = "Hall" });
            }
            Assert.Equal(3, seen);
        }

        [Fact]
        public void ReadsGeometryAsPointsPolygonsAndBounds()
        {
            var sketch = Model(out var office, out _);
            office.FloorPolygons.Polygons.Add(Square(4));
            // The bounding box is minimum X, Y, Z, then maximum X, Y, Z. That gives extents 4, 4,
            // 3 and centre (2, 2, 1.5).
            office.BoundingBox = new double[] { 0, 0, 0, 4, 4, 3 };
            var environment = Host.Start(sketch);
            var zone = environment.Site.Buildings[0].BuildingBlocks[0].Zones[0];

            var floor = zone.FloorPolygons.Single();
            Assert.Equal(16, floor.Area);
            Assert.Equal(16, floor.Perimeter);
            Assert.Equal(PolygonType.InternalWindowFrame, floor.Type);
            var corner = floor.Vertices[2];
            Assert.Equal(new[] { 4.0, 4.0, 0.0 }, new[] { corner.X, corner.Y, corner.Z });

            var bounds = zone.Bounds;
            Assert.Equal(new[] { 4.0, 4.0, 3.0 }, new[] { bounds.ExtentX, bounds.ExtentY, bounds.ExtentZ });
            Assert.Equal(new[] { 2.0, 2.0, 1.5 }, new[] { bounds.Centre.X, bounds.Centre.Y, bounds.Centre.Z });
            // The corner (4, 4, 0) lies on the box's faces and counts as inside. Moving it to z =
            // -1 puts it below the minimum.
            Assert.True(bounds.Contains(corner));
            Assert.True(bounds.Contains(bounds.Centre));
            corner.Z = -1;
            Assert.False(bounds.Contains(corner));
        }

        [Fact]
        public void MakesPolygonsAndFindsZonesFromPoints()
        {
            var sketch = Model(out var office, out var store);
            office.FloorPolygons.Polygons.Add(Square(4));
            store.FloorPolygons.Polygons.Add(Square(2));
            var environment = Host.Start(sketch);
            var block = environment.Site.Buildings[0].BuildingBlocks[0];
            // Zone 1 is the store with its 2 by 2 square.
            var points = block.Zones[1].FloorPolygons[0].Vertices.ToList();

            // The polygon keeps the vertices in the given order, so X reads 0, 2, 2, 0.
            var polygon = new Polygon(points);
            Assert.Equal(new[] { 0.0, 2.0, 2.0, 0.0 }, polygon.Vertices.Select(v => v.X));
            // Finds the zone whose floor perimeter matches all four points; three points match no
            // zone and give null.
            Assert.Equal("Store", block.GetZoneFromPerimeter(points).Name);
            Assert.Null(block.GetZoneFromPerimeter(points.Take(3)));
            // Two points are refused. Assert.Throws wants exactly System.Exception, not a
            // subclass.
            Assert.Throws<Exception>(() => new Polygon(points.Take(2)));

            // For the 2 by 2 square the area is 2 × 2 = 4, the perimeter is 4 × 2 = 8, and every
            // edge is 2 long.
            Assert.Equal(new[] { 4.0, 8.0, 2.0 }, new[] { polygon.Area, polygon.Perimeter, polygon.LengthOfLongestEdge });
            // The office's first vertex is moved to (1, 1, 0), inside the store's square. At z = 1
            // it leaves the polygon's plane and is not contained; at x = 3 it is past the edge at
            // 2.
            var point = block.Zones[0].FloorPolygons[0].Vertices.First();
            point.X = 1;
            point.Y = 1;
            Assert.True(polygon.Contains(point));
            point.Z = 1;
            Assert.False(polygon.Contains(point));
            point.Z = 0;
            point.X = 3;
            Assert.False(polygon.Contains(point));
        }

        [Fact]
        public void ChildZonesComeFromTheHostsHandleList()
        {
            var sketch = Model(out var office, out var store);
            var environment = Host.Start(sketch);
            var building = environment.Site.Buildings[0];
            var zone = building.BuildingBlocks[0].Zones[0];

            // ChildZoneList is a comma-separated handle list. Zones come back in list order, 8
            // then 7, found by handle in the building.
            office.ChildZoneList = "8,7";
            Assert.Equal(new[] { "Store", "Office" }, zone.GetChildZones(building).Select(z => z.Name));
            // An empty list gives no child zones.
            office.ChildZoneList = "";
            Assert.Empty(zone.GetChildZones(building));
        }

        [Fact]
        public void ReadsZoneAndSurfaceQuantities()
        {
            var sketch = Model(out var office, out var store);
            office.LumpedFloorArea = 35;
            office.LumpedVolume = 90;
            office.LumpedZoneHandle = 9;
            office.IDFZoneName = "Z1";
            office.DaylightSensors.Add(Point(1, 2, 0.8));
            office.ThermalBridgingLengths[0].WallRoof = 16;
            // An empty offset list makes GetOffsetFloorPolygons return nothing, though the call
            // and its 0.5 offset are still recorded on the zone.
            office.OffsetFloorPolygons = new SketchDPolygonList();
            var wall = office.Surfaces[0];
            // The surface type is an integer code cast from the API's own enum, so it reads back
            // unchanged.
            wall.Type = (int)SurfaceType.InternalPartition;
            var environment = Host.Start(sketch);
            var building = environment.Site.Buildings[0];
            var zone = building.BuildingBlocks[0].Zones[0];
            var surface = zone.Surfaces[0];

            // The plain values come from Host.Model (20 and 60), the lumped ones from the lines
            // above (35 and 90).
            Assert.Equal(new[] { 20.0, 35, 60, 90 }, new[] { zone.FloorArea, zone.LumpedFloorArea, zone.Volume, zone.LumpedVolume });
            Assert.Equal(7, zone.Handle);
            Assert.True(zone.IsChildZone);
            Assert.Equal("Z1", zone.IdfName);
            // Zones are found in the building by IDF name "Z1" and by handle 8.
            Assert.Equal("Office", building.GetZoneFromIdfName("Z1").Name);
            Assert.Equal("Store", building.GetZoneFromHandle(8).Name);
            // One sensor was added, so index 1 gives null.
            Assert.Equal(0.8, zone.GetDaylightSensorLocation(0).Z);
            Assert.Null(zone.GetDaylightSensorLocation(1));
            Assert.Equal(16, zone.ThermalBridgingLengths.WallRoofLength);
            Assert.Empty(zone.GetOffsetFloorPolygons(0.5));
            Assert.Contains("GetOffsetFloorPolygonList(0.5)", office.Calls);
            Assert.Equal(SurfaceType.InternalPartition, surface.Type);
            Assert.Equal(new[] { 90.0, 180, 12 }, new[] { surface.Tilt, surface.Azimuth, surface.Area });
            Assert.Equal(AdjacencyCondition.Adiabatic, surface.Adjacencies[0].AdjacencyCondition);
        }
    }
}
