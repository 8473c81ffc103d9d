// Stands in for the host's SKETCHLib module, which is not rebuilt: the building model as plain
// state that the host's part fills; selections go to the module's current indices.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using stdole;

namespace SKETCHLib
{
    /// <summary>
    /// Mirrors the building model as plain public fields that the caller fills in. Site, buildings,
    /// blocks, zones, surfaces, openings and assemblies keep their children in lists. Getters hand
    /// back the stored values, and lookups by index go through At. Model operations such as
    /// updates, rebuilds and exports do no geometry work; they pass their name and arguments to
    /// Record. Bookmarks are copies of a building with lists of their own.
    /// </summary>
    public class SketchDSite : SketchDObject
    {
        public List<SketchDBuilding> Buildings = new List<SketchDBuilding>();
        public SketchDPolygonList PrimaryGeometryPolygons = new SketchDPolygonList();
        public SketchDComponents Components;
        public SketchDTemplates Templates;

        public new int AddTable(string tableName, int fieldCount) => Flag(base.AddTable(tableName, fieldCount) != null);
        public int GetNumberOfBuildings() => Buildings.Count;

        /// <summary>
        /// The building, or with a bookmark index other than -1 that bookmark of it.
        /// </summary>
        public SketchDBuilding GetBuildingFromIndex(int index, int bookmark) =>
            bookmark == -1 ? At(Buildings, index) : At(At(Buildings, index)?.Bookmarks, bookmark);

        public SketchDPolygonList GetPrimaryGeometryPolygonList() => PrimaryGeometryPolygons;
        public short SelectBuilding(int index) => Select(At(Buildings, index));
        public int CopyTableToComponents(string tableName) => CopyTableTo(Components, tableName);
        public int CopyTableToTemplates(string tableName) => CopyTableTo(Templates, tableName);
        public void RebuildModel() => Record(nameof(RebuildModel));
        public void CreateDisplayLists() => Record(nameof(CreateDisplayLists));

        // An export needs a building to export.
        public short ExportZonesToDXFFile(string path, int maxVertices, short triangulate) =>
            Buildings.Count == 0 ? (short)0 : Record(nameof(ExportZonesToDXFFile), path, maxVertices, triangulate);
        public short ExportSlabGeometryToDXFFile(string path) =>
            Buildings.Count == 0 ? (short)0 : Record(nameof(ExportSlabGeometryToDXFFile), path);
    }

    public class SketchDBuilding : SketchDObject
    {
        public List<SketchDPerimeterBlock> PerimeterBlocks = new List<SketchDPerimeterBlock>();
        public List<SketchDComponentBlock> ComponentBlocks = new List<SketchDComponentBlock>();
        public List<SketchDComponentBlock> SolarCollectors = new List<SketchDComponentBlock>();
        public List<SketchDPlane> Planes = new List<SketchDPlane>();
        public List<SketchDAssemblyInstance> AssemblyInstances = new List<SketchDAssemblyInstance>();
        public List<SketchDBuilding> Bookmarks = new List<SketchDBuilding>();
        public List<SketchDSimpleHVACComponent> SimpleHVACComponents = new List<SketchDSimpleHVACComponent>();
        public SketchDPolygonList PrimaryGeometryPolygons = new SketchDPolygonList();
        public SketchDHVACNetwork HVACNetwork;
        public double Height, MeanLevelHeight;
        public bool ConstructionLines, Outlines;

        public int GetNumberOfPerimeterBlocks() => PerimeterBlocks.Count;
        public SketchDPerimeterBlock GetPerimeterBlockFromIndex(int index) => At(PerimeterBlocks, index);
        public SketchDPerimeterBlock GetPerimeterBlockFromIDFName(string idfName) => PerimeterBlocks.FirstOrDefault(b => b.IDFName == idfName);
        public int GetNumberOfComponentBlocks() => ComponentBlocks.Count;
        public SketchDComponentBlock GetComponentBlockFromIndex(int index) => At(ComponentBlocks, index);
        public int GetNumberOfSolarCollectors() => SolarCollectors.Count;
        public SketchDComponentBlock GetSolarCollectorFromIndex(int index) => At(SolarCollectors, index);
        public int GetNumberOfPlanes() => Planes.Count;
        public SketchDPlane GetPlaneFromIndex(int index) => At(Planes, index);
        public int GetNumberOfAssemblyInstances() => AssemblyInstances.Count;
        public SketchDAssemblyInstance GetAssemblyInstanceFromIndex(int index) => At(AssemblyInstances, index);
        public void DeleteAssemblyInstances() => AssemblyInstances.Clear();
        public SketchDPolygonList GetPrimaryGeometryPolygonList() => PrimaryGeometryPolygons;
        public SketchDHVACNetwork GetHVACNetwork() => HVACNetwork;
        public double GetHeight(short includeUnoccupiedZones) => Height;
        public double GetMeanLevelHeight(short includeUnoccupiedZones) => MeanLevelHeight;
        public short HasConstructionLines() => Flag(ConstructionLines);
        public short HasOutlines() => Flag(Outlines);

        IEnumerable<SketchDZone> Zones => PerimeterBlocks.SelectMany(b => b.Zones);
        public SketchDZone GetZoneFromHandle(int handle) => Zones.FirstOrDefault(z => z.Handle == handle);
        public SketchDZone GetZoneFromIDFName(string idfName) => Zones.FirstOrDefault(z => z.IDFZoneName == idfName);
        public short IsZoneMoreExternalThanAdjacentZone(SketchDZone zone, SketchDZone adjacentZone) => Flag(zone.External && !adjacentZone.External);

        public short SelectPerimeterBlock(int index) => Select(At(PerimeterBlocks, index));
        public short SelectComponentBlock(int index) => Select(At(ComponentBlocks, index));
        public short SelectPlane(int index) => Select(At(Planes, index));

        /// <summary>
        /// Keeps the building as it is now among its bookmarks.
        /// </summary>
        public void CreateBookmark() => Bookmarks.Add(Copy());

        /// <summary>
        /// The building with lists of its own, holding what its lists hold now, and no bookmarks.
        /// </summary>
        public SketchDBuilding Copy()
        {
            var copy = (SketchDBuilding)MemberwiseClone();
            copy.PerimeterBlocks = PerimeterBlocks.ToList();
            copy.ComponentBlocks = ComponentBlocks.ToList();
            copy.SolarCollectors = SolarCollectors.ToList();
            copy.Planes = Planes.ToList();
            copy.AssemblyInstances = AssemblyInstances.ToList();
            copy.Bookmarks = new List<SketchDBuilding>();
            copy.SimpleHVACComponents = SimpleHVACComponents.ToList();
            copy.PrimaryGeometryPolygons = new SketchDPolygonList { Polygons = PrimaryGeometryPolygons.Polygons.ToList() };
            copy.Attributes = new Dictionary<string, string>(Attributes);
            copy.HardAttributes = HardAttributes.ToList();
            copy.AttributeDataObjects = AttributeDataObjects.ToList();
            copy.Tables = Tables.Select(t => t.Copy(t.Name)).ToList();
            copy.Calls = new List<string>();
            return copy;
        }
        public int GetNumberOfBookmarks() => Bookmarks.Count;
        public SketchDBuilding GetBookmark(int index) => At(Bookmarks, index);
        public void RemoveBookmark(int index) => Remove(Bookmarks, index);

        /// <summary>
        /// Adds a building block with the given number of new zones.
        /// </summary>
        public void CreateNGPerimeterBlock(int zoneCount)
        {
            var block = new SketchDPerimeterBlock();
            for (int i = 0; i < zoneCount; i++) block.Zones.Add(new SketchDZone());
            PerimeterBlocks.Add(block);
        }

        // Simple HVAC components, each of a kind (0 AHU, 1 boiler, 2 chiller), indexed within their kind.
        List<SketchDSimpleHVACComponent> OfKind(int kind) => SimpleHVACComponents.Where(c => c.Kind == kind).ToList();
        public int GetNumberOfSimpleHVACComponents(int kind) => OfKind(kind).Count;
        public SketchDSimpleHVACComponent GetSimpleHVACComponentFromIndex(int index, int kind) => At(OfKind(kind), index);

        public short AddSimpleHVACComponent(int kind)
        {
            SimpleHVACComponents.Add(new SketchDSimpleHVACComponent { Kind = kind });
            return -1;
        }

        public short RemoveSimpleHVACComponent(int kind, int index) =>
            Flag(SimpleHVACComponents.Remove(GetSimpleHVACComponentFromIndex(index, kind)));

        public short ImportHVACSystem(string path) => File.Exists(path) ? Record(nameof(ImportHVACSystem), path) : (short)0;
        public short WriteHVACSystemToIDF(string path) => HVACNetwork == null ? (short)0 : Record(nameof(WriteHVACSystemToIDF), path);
        public void CreateFlatRoofs() => Record(nameof(CreateFlatRoofs));
        public void CreateObjectIDFNames() => Record(nameof(CreateObjectIDFNames));
        public void CheckValidOpeningFrameThicknesses() => Record(nameof(CheckValidOpeningFrameThicknesses));
        public void UpdateLumping() => Record(nameof(UpdateLumping));
        public void UpdateGeometry() => Record(nameof(UpdateGeometry));
        public void UpdateTileAttributes() => Record(nameof(UpdateTileAttributes));
        public void ResetDefaultOpenings() => Record(nameof(ResetDefaultOpenings));
    }

    public class SketchDPerimeterBlock : SketchDObject
    {
        public List<SketchDZone> Zones = new List<SketchDZone>();
        public List<SketchDComponentBlock> ComponentBlocks = new List<SketchDComponentBlock>();
        public List<SketchDAssemblyInstance> AssemblyInstances = new List<SketchDAssemblyInstance>();
        public string IDFName;
        public int Handle, PerimeterBlockType;
        public double Height, ExternalWallThickness;
        public bool OpenManifold, ConstructionLines;

        public int GetNumberOfZones() => Zones.Count;
        public SketchDZone GetZoneFromIndex(int index) => At(Zones, index);
        public int GetNumberOfComponentBlocks() => ComponentBlocks.Count;
        public SketchDComponentBlock GetComponentBlockFromIndex(int index) => At(ComponentBlocks, index);
        public int GetNumberOfAssemblyInstances() => AssemblyInstances.Count;
        public SketchDAssemblyInstance GetAssemblyInstanceFromIndex(int index) => At(AssemblyInstances, index);
        public int GetHandle() => Handle;
        public int GetPerimeterBlockType() => PerimeterBlockType;
        public double GetHeight() => Height;
        public double GetExternalWallThickness() => ExternalWallThickness;
        public short IsOpenManifold() => Flag(OpenManifold);
        public short HasConstructionLines() => Flag(ConstructionLines);
        public short SelectZone(int index) => Select(At(Zones, index));
        public short SelectComponentBlock(int index) => Select(At(ComponentBlocks, index));

        /// <summary>
        /// The zone whose floor polygon has these points as its vertices, in order.
        /// </summary>
        public SketchDZone GetZoneFromPerimeter(SketchDPointList perimeter) =>
            Zones.FirstOrDefault(z => z.FloorPolygons.Polygons.Count > 0 &&
                                      string.Join(";", z.FloorPolygons.Polygons[0].Vertices) == perimeter.ToString());

        public void CreateFlatRoofs() => Record(nameof(CreateFlatRoofs));
        public void UpdateGeometry() => Record(nameof(UpdateGeometry));
        public void UpdateTileAttributes() => Record(nameof(UpdateTileAttributes));
        public void UpdateTopology() => Record(nameof(UpdateTopology));
        public void ResetDefaultOpenings() => Record(nameof(ResetDefaultOpenings));
    }

    public class SketchDZone : SketchDObject
    {
        public List<SketchDSurface> Surfaces = new List<SketchDSurface>();
        public List<SketchDPoint> DaylightSensors = new List<SketchDPoint>();
        public SketchDPolygonList FloorPolygons = new SketchDPolygonList();
        public SketchDPolygonList OffsetFloorPolygons;
        public SketchDBridgingLength[] ThermalBridgingLengths = { new SketchDBridgingLength(), new SketchDBridgingLength() };
        public string Name, IDFZoneName, ChildZoneList;
        public int Handle, InheritedHandle, LumpedZoneHandle, PerimeterBlockIndex, InnerSurfaceMode;
        public short SBEMCorners;
        public double FloatingPartitionArea, FloorArea, LumpedFloorArea, Volume, LumpedVolume, FloorVoidVolume,
            LumpedFloorVoidVolume, CeilingVoidVolume, LumpedCeilingVoidVolume, LinkZoneVolume;
        public double[] BoundingBox = new double[6], InnerVolumeBoundingBox = new double[6];
        public bool LumpedOut, OpenManifold, Convex, ConstructionLines, External;

        public string GetName() => Name;
        public void SetName(string name) => Name = name;
        public string GetIDFZoneName() => IDFZoneName;
        public string GetChildZoneList() => ChildZoneList;
        public int GetHandle() => Handle;
        public int GetInheritedHandle() => InheritedHandle;
        public int GetLumpedZoneHandle() => LumpedZoneHandle;
        public int GetPerimeterBlockIndex() => PerimeterBlockIndex;
        public int GetInnerSurfaceMode() => InnerSurfaceMode;
        public short GetNumberOfSBEMCorners() => SBEMCorners;
        public double GetFloatingPartitionArea() => FloatingPartitionArea;
        public double GetFloorArea() => FloorArea;
        public double GetLumpedFloorArea() => LumpedFloorArea;
        public double GetVolume() => Volume;
        public double GetLumpedVolume() => LumpedVolume;
        public double GetFloorVoidVolume() => FloorVoidVolume;
        public double GetLumpedFloorVoidVolume() => LumpedFloorVoidVolume;
        public double GetCeilingVoidVolume() => CeilingVoidVolume;
        public double GetLumpedCeilingVoidVolume() => LumpedCeilingVoidVolume;
        public double GetLinkZoneVolume() => LinkZoneVolume;
        public short IsLumpedOut() => Flag(LumpedOut);
        public short IsOpenManifold() => Flag(OpenManifold);
        public short IsConvex() => Flag(Convex);
        public short HasConstructionLines() => Flag(ConstructionLines);
        public int GetNumberOfSurfaces() => Surfaces.Count;
        public SketchDSurface GetSurfaceFromIndex(int index) => At(Surfaces, index);
        public short SelectSurface(int index) => Select(At(Surfaces, index));
        public SketchDPoint GetDaylightSensorLocation(int index) => At(DaylightSensors, index);
        public SketchDPolygonList GetFloorPolygonList() => FloorPolygons;
        public SketchDBridgingLength GetThermalBridgingLengths(int kind) => ThermalBridgingLengths[kind];

        public SketchDPolygonList GetOffsetFloorPolygonList(double offset)
        {
            Record(nameof(GetOffsetFloorPolygonList), offset);
            return OffsetFloorPolygons;
        }

        public void GetBoundingBox(ref double minX, ref double minY, ref double minZ, ref double maxX, ref double maxY, ref double maxZ) =>
            Unpack(BoundingBox, ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
        public void GetInnerVolumeBoundingBox(ref double minX, ref double minY, ref double minZ, ref double maxX, ref double maxY, ref double maxZ) =>
            Unpack(InnerVolumeBoundingBox, ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);

        public void WriteBodyGeometryToFile(string path) => Record(nameof(WriteBodyGeometryToFile), path);
        public void UpdateGeometry() => Record(nameof(UpdateGeometry));
        public void UpdateTileAttributes() => Record(nameof(UpdateTileAttributes));
        public void ResetDefaultOpenings() => Record(nameof(ResetDefaultOpenings));
    }

    public class SketchDSurface : SketchDObject, ISketchDSurface
    {
        public List<SketchAdjacency> Adjacencies = new List<SketchAdjacency>();
        public List<SketchDOpening> Openings = new List<SketchDOpening>();
        public SketchDPolygon Polygon;
        public SketchDPolygonList ShadingDevicePolygons = new SketchDPolygonList();
        public double Tilt, Area, Azimuth, NettArea, GrossArea;
        public int Type, Adjacency, InternalPartitionType;
        public bool InternalPartition, DefaultOpenings, ConstructionLines, CustomOpening, Orthogonal, ParentZoneMoreExternal;

        public double GetTilt() => Tilt;
        public double GetArea() => Area;
        public double GetAzimuth() => Azimuth;
        public double GetNettArea() => NettArea;
        public double GetGrossArea() => GrossArea;
        public new int GetType() => Type;
        public int GetAdjacency() => Adjacency;
        public int GetInternalPartitionType() => InternalPartitionType;
        public void SetInternalPartitionType(int type) => InternalPartitionType = type;
        public short IsInternalPartition() => Flag(InternalPartition);
        public short AreDefaultOpenings() => Flag(DefaultOpenings);
        public short HasConstructionLines() => Flag(ConstructionLines);
        public short HasCustomOpening() => Flag(CustomOpening);
        public short IsOrthogonal() => Flag(Orthogonal);
        public short IsParentZoneMoreExternalThanAdjacentZone() => Flag(ParentZoneMoreExternal);
        public int GetNumberOfAdjacencies() => Adjacencies.Count;
        public SketchAdjacency GetAdjacencyFromIndex(int index) => At(Adjacencies, index);
        public int GetNumberOfOpenings() => Openings.Count;
        public SketchDOpening GetOpeningFromIndex(int index) => At(Openings, index);
        public short SelectOpening(int index) => Select(At(Openings, index));
        public void RemoveAllOpenings() => Openings.Clear();
        public SketchDPolygon GetSurfacePolygon() => Polygon;
        public SketchDPolygonList GetEPShadingDevicePolygonList() => ShadingDevicePolygons;
        public void ConvertOpenings(short mode) => Record(nameof(ConvertOpenings), mode);
        public void ScaleWindows(double scaleFactor) => Record(nameof(ScaleWindows), scaleFactor);
        public void UpdateGeometry() => Record(nameof(UpdateGeometry));
        public void UpdateTileAttributes() => Record(nameof(UpdateTileAttributes));
        public void ResetDefaultOpenings() => Record(nameof(ResetDefaultOpenings));

        object ISketchDSurface.GetEPShadingDevicePolygonList() => ShadingDevicePolygons;
        object ISketchDSurface.GetAdjacencyFromIndex(int index) => GetAdjacencyFromIndex(index);
        object ISketchDSurface.GetSurfacePolygon() => Polygon;
    }

    public class SketchDOpening : SketchDObject
    {
        public SketchDPolygon Polygon;
        public SketchDOpening AdjacentOpening;
        public SketchAdjacency ParentAdjacency;
        public double Area, Tilt, ShadingFraction;
        public int IndexInSurface;
        public bool DefaultOpening, Orthogonal, Rectangular;

        public SketchDPolygon GetPolygon() => Polygon;
        public SketchDOpening GetAdjacentOpening() => AdjacentOpening;
        public SketchAdjacency GetParentAdjacency() => ParentAdjacency;
        public double GetArea() => Area;
        public double GetTilt() => Tilt;
        public double GetShadingFraction() => ShadingFraction;
        public int GetIndexInSurface() => IndexInSurface;
        public short IsDefaultOpening() => Flag(DefaultOpening);
        public short IsOrthogonal() => Flag(Orthogonal);
        public short IsRectangular() => Flag(Rectangular);
        public short UpdateCFDBoundary() => Record(nameof(UpdateCFDBoundary));
        public void UpdateTileAttributes() => Record(nameof(UpdateTileAttributes));
    }

    public class SketchAdjacency : SketchDObject
    {
        public List<SketchDOpening> Openings = new List<SketchDOpening>();
        public SketchDPolygonList AdjacencyPolygons = new SketchDPolygonList();
        public SketchDPolygonList[] EPPolygons = { new SketchDPolygonList(), new SketchDPolygonList() };
        public double Area, GrossArea, NettArea;
        public int Adjacency, SurfaceIndex, ZoneHandle;
        public bool External;

        public int GetAdjacency() => Adjacency;
        public double GetArea() => Area;
        public double GetGrossArea() => GrossArea;
        public double GetNettArea() => NettArea;
        public int GetSurfaceIndex() => SurfaceIndex;
        public int GetZoneHandle() => ZoneHandle;
        public short IsExternalAdjacency() => Flag(External);
        public string GetAttributeFromName(string name) => GetAttribute(name);
        public int GetNumberOfOpenings() => Openings.Count;
        public SketchDOpening GetOpeningFromIndex(int index) => At(Openings, index);
        public SketchDPolygonList GetAdjacencyPolygonList() => AdjacencyPolygons;

        /// <summary>
        /// The polygons of one side (0 or 1) for EnergyPlus, as the host prepared them.
        /// </summary>
        public SketchDPolygonList GetEPPolygonList(int side, int maxVertices, int pointType)
        {
            Record(nameof(GetEPPolygonList), side, maxVertices, pointType);
            return EPPolygons[side];
        }

        public short CreateNCMOpenings(double cillHeight, double windowHeight, double glazingPct, double gridSpacingX,
                                       double gridSpacingY, short isReferenceBuilding, short isRoofSurface) =>
            Record(nameof(CreateNCMOpenings), cillHeight, windowHeight, glazingPct, gridSpacingX, gridSpacingY, isReferenceBuilding, isRoofSurface);
    }

    /// <summary>
    /// An object whose EnergyPlus polygons the host prepares, here as set by the host's part.
    /// </summary>
    public class SketchDEPObject : SketchDObject
    {
        public SketchDPolygonList EPPolygons = new SketchDPolygonList();

        public SketchDPolygonList GetEPPolygonList(int maxVertices, int polygonType)
        {
            Record(nameof(GetEPPolygonList), maxVertices, polygonType);
            return EPPolygons;
        }
    }

    public class SketchDPlane : SketchDEPObject
    {
        public bool GBXMLSurface;

        public short IsGBXMLSurface() => Flag(GBXMLSurface);
    }

    public class SketchDComponentBlock : SketchDEPObject
    {
        public List<SketchDComponentBlockSurface> Surfaces = new List<SketchDComponentBlockSurface>();
        public int ComponentBlockType, ParentZoneHandle;
        public bool CFDFan;

        public int GetComponentBlockType() => ComponentBlockType;
        public int GetParentZoneHandle() => ParentZoneHandle;
        public short IsCFDFan() => Flag(CFDFan);
        public int GetNumberOfSurfaces() => Surfaces.Count;
        public SketchDComponentBlockSurface GetSurfaceFromIndex(int index) => At(Surfaces, index);
        public short SelectSurface(int index) => Select(At(Surfaces, index));
        public void UpdateComponentBlock() => Record(nameof(UpdateComponentBlock));
    }

    public class SketchDComponentBlockSurface : SketchDObject, ISketchDComponentBlockSurface
    {
        public List<SketchDOpening> Openings = new List<SketchDOpening>();
        public SketchDPolygon Polygon;
        public double Tilt, Azimuth, Area;

        public double GetTilt() => Tilt;
        public double GetAzimuth() => Azimuth;
        public double GetArea() => Area;
        public SketchDPolygon GetSurfacePolygon() => Polygon;
        public int GetNumberOfOpenings() => Openings.Count;
        public SketchDOpening GetOpeningFromIndex(int index) => At(Openings, index);
        public short SelectOpening(int index) => Select(At(Openings, index));

        object ISketchDComponentBlockSurface.GetSurfacePolygon() => Polygon;
    }

    public class SketchDAssemblyInstance : SketchDEPObject
    {
        public List<SketchDComponentBlock> ComponentBlocks = new List<SketchDComponentBlock>();
        public string AssemblyName;

        public string GetAssemblyName() => AssemblyName;
        public int GetNumberOfComponentBlocks() => ComponentBlocks.Count;
        public SketchDComponentBlock GetComponentBlockFromIndex(int index) => At(ComponentBlocks, index);
    }

    public class SketchDAssembly : SketchDObject
    {
        public string Name;
        public double Width, Height, Depth;

        public string GetName() => Name;
        public void SeName(string name) => Name = name;
        public double GetWidth() => Width;
        public double GetHeight() => Height;
        public double GetDepth() => Depth;

        // Pictures need Windows' AxHost to convert; there is none here.
        public StdPicture GetBitmap() => null;
    }

    public class SketchDAssemblyLibrary : SketchDObject
    {
        public List<SketchDAssembly> Assemblies = new List<SketchDAssembly>();

        public int GetNumberOfAssemblies() => Assemblies.Count;
        public SketchDAssembly GetAssemblyFromIndex(int index) => At(Assemblies, index);
        public short RemoveAssembly(int index) => Remove(Assemblies, index);

        /// <summary>
        /// Reading a library file is the host's; here the names asked for are counted once the
        /// file is found.
        /// </summary>
        public int ImportAssemblies(string path, string names)
        {
            if (!File.Exists(path)) return 0;
            Record(nameof(ImportAssemblies), path, names);
            return names.Split(',').Length;
        }

        /// <summary>
        /// Answers how many of the named assemblies the library holds to write.
        /// </summary>
        public int ExportAssemblies(string path, string names)
        {
            Record(nameof(ExportAssemblies), path, names);
            return names.Split(',').Count(n => Assemblies.Any(a => a.Name == n));
        }

        public int ReadLibraryFromPath(string path) => File.Exists(path) ? Record(nameof(ReadLibraryFromPath), path) : 0;
        public int SaveLibraryToPath(string path) => Record(nameof(SaveLibraryToPath), path);
        public int ReadFromProjectLibrary(short overwrite) => Record(nameof(ReadFromProjectLibrary), overwrite);
        public int SaveToProjectLibrary(short overwrite) => Record(nameof(SaveToProjectLibrary), overwrite);
    }

    public class SketchDBridgingLength : SketchDObject
    {
        public double WallExternalFloor, WallInternalFloor, WallRoof, WallWall, WallGroundFloor, WallLintel, WallCill,
            WallJamb, MetalWallExternalFloor, MetalWallInternalFloor, MetalWallRoof, MetalWallWall, MetalWallGroundFloor,
            MetalWallLintel, MetalWallCill, MetalWallJamb, ExposedWallGroundFloor;

        public double GetWallExternalFloorLength() => WallExternalFloor;
        public double GetWallInternalFloorLength() => WallInternalFloor;
        public double GetWallRoofLength() => WallRoof;
        public double GetWallWallLength() => WallWall;
        public double GetWallGroundFloorLength() => WallGroundFloor;
        public double GetWallLintelLength() => WallLintel;
        public double GetWallCillLength() => WallCill;
        public double GetWallJambLength() => WallJamb;
        public double GetMetalWallExernalFloorLength() => MetalWallExternalFloor;
        public double GetMetalWallInternalFloorLength() => MetalWallInternalFloor;
        public double GetMetalWallRoofLength() => MetalWallRoof;
        public double GetMetalWallWallLength() => MetalWallWall;
        public double GetMetalWallGroundFloorLength() => MetalWallGroundFloor;
        public double GetMetalWallLintelLength() => MetalWallLintel;
        public double GetMetalWallCillLength() => MetalWallCill;
        public double GetMetalWallJambLength() => MetalWallJamb;
        public double GetExposedWallGroundFloorLength() => ExposedWallGroundFloor;
    }
}
