// Stands in for the host's SKETCHLib module, which is not rebuilt: plain state that the host's part
// fills, and host work (rendering, meshing, solving, shading, the host's file formats) recorded and
// answered as done.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace SKETCHLib
{
    /// <summary>
    /// The host module: its model, current indices, settings and events.
    /// </summary>
    public class Sketch : SketchDObject
    {
        /// <summary>
        /// The module that the model objects report their selections to: the last one created.
        /// </summary>
        internal static Sketch Current;

        public SketchDSite Site = new SketchDSite();
        public SketchDAssemblyLibrary AssemblyLibrary = new SketchDAssemblyLibrary();
        public SketchDComponents Components = new SketchDComponents();
        public SketchDTemplates Templates = new SketchDTemplates();
        public SketchDOpenGLInfo OpenGLInfo = new SketchDOpenGLInfo();
        public SketchDCFDStatus CFDStatus = new SketchDCFDStatus();
        public SketchDDataObject DataObject;
        public SketchDGBXMLFile GBXMLFile;
        public SketchDDXFFile DXFFile;
        public Dictionary<string, SketchDCommand> Commands = new Dictionary<string, SketchDCommand>();
        public List<SketchDError> Errors = new List<SketchDError>();
        public List<SketchDWarning> Warnings = new List<SketchDWarning>();

        public bool ActiveProject;
        // The host starts in, and resets to, selecting items.
        public string Command = "SELECTITEM";
        public int EditMode, BooleanBlockType, DecompositionLevel, ConstructionLines, MeasureLines;
        public short ViewType;
        public bool ProtractorActive, OpeningSelectedAtBuilding, ObjectSelectedAtBuilding, FloatingPartition;
        public bool ValidHVACEditObjectSelected, OpenManifold;
        public double[] SiteRange = new double[6];

        // The current model object and its indices, as a selection or a Goto sets them.
        public object Selected;
        public string CurrentObjectType = "SITE";
        public int BuildingIndex = -1, PerimeterBlockIndex = -1, ZoneIndex = -1, SurfaceIndex = -1, OpeningIndex = -1,
            ComponentBlockIndex = -1, PlaneIndex = -1, AssemblyInstanceIndex = -1;

        // The current HVAC object: its type code as the host reports it, and its indices.
        public string HVACObjectType = "0";
        public int LoopIndex = -1, SubLoopIndex = -1, SubLoopComponentIndex = -1, SubLoopSubComponentIndex = -1,
            HVACZoneGroupIndex = -1, HVACZoneIndex = -1, HVACZoneComponentIndex = -1, HVACZoneSubComponentIndex = -1;

        // CFD state: log, monitor cells with their entries, ACE regions as x, y, z, dx, dy, dz.
        public List<string> CFDLog = new List<string>();
        public List<string> MonitorCellNames = new List<string>();
        public List<List<string>> MonitorCellEntries = new List<List<string>>();
        public List<double[]> ACERegions = new List<double[]>();
        public double[] GridStatistics;
        public double[] FlowBalance;
        public Dictionary<int, double> WeightedMeanValues = new Dictionary<int, double>();
        public string BCFDKFileExtensions = "";
        public int CoresForMeshing, CoresForSimulation;
        public bool MeshCreated, BCFDKInterfaceAvailable;

        public Sketch()
        {
            Current = this;
            Components.Site = Site;
            Templates.Site = Site;
            Site.Components = Components;
            Site.Templates = Templates;
        }

        #region Events

        // Raised through Raise, which the compiler does not see.
#pragma warning disable CS0067
        public event _DSketchEvents_DrawingBitmapSelectedEventHandler DrawingBitmapSelected;
        public event _DSketchEvents_FileSelectedEventHandler FileSelected;
        public event _DSketchEvents_SolarTimeEventHandler SolarTime;
        public event _DSketchEvents_ClippingPlaneOrientationSwitchedEventHandler ClippingPlaneOrientationSwitched;
        public event _DSketchEvents_AssemblyUpdatedEventHandler AssemblyUpdated;
        public event _DSketchEvents_QuantityMeasuredEventHandler QuantityMeasured;
        public event _DSketchEvents_UpdateCursorPositionEventHandler UpdateCursorPosition;
        public event _DSketchEvents_UpdateRedoMenuEntryEventHandler UpdateRedoMenuEntry;
        public event _DSketchEvents_UpdateUndoMenuEntryEventHandler UpdateUndoMenuEntry;
        public event _DSketchEvents_WarningConditionEventHandler WarningCondition;
        public event _DSketchEvents_ErrorConditionEventHandler ErrorCondition;
        public event _DSketchEvents_EscapeKeyPressedEventHandler EscapeKeyPressed;
        public event _DSketchEvents_ViewChangedEventHandler ViewChanged;
        public event _DSketchEvents_DecompositionLevelChangedEventHandler DecompositionLevelChanged;
        public event _DSketchEvents_MiddleMouseButtonUpEventHandler MiddleMouseButtonUp;
        public event _DSketchEvents_MiddleMouseButtonDownEventHandler MiddleMouseButtonDown;
        public event _DSketchEvents_RightMouseButtonDownEventHandler RightMouseButtonDown;
        public event _DSketchEvents_ConstructionLineSelectedEventHandler ConstructionLineSelected;
        public event _DSketchEvents_RefreshNavigatorEventHandler RefreshNavigator;
        public event _DSketchEvents_MoveEndEventHandler MoveEnd;
        public event _DSketchEvents_MoveBeginEventHandler MoveBegin;
        public event _DSketchEvents_CopyEndEventHandler CopyEnd;
        public event _DSketchEvents_CopyBeginEventHandler CopyBegin;
        public event _DSketchEvents_HelpRequestedEventHandler HelpRequested;
        public event _DSketchEvents_BlockOutlineSelectedEventHandler BlockOutlineSelected;
        public event _DSketchEvents_BuildingBlockObjectsSelectedEventHandler BuildingBlockObjectsSelected;
        public event _DSketchEvents_NullSelectionEventHandler NullSelection;
        public event _DSketchEvents_ZoneObjectSelectedEventHandler ZoneObjectSelected;
        public event _DSketchEvents_LoadAttributesEventHandler LoadAttributes;
        public event _DSketchEvents_ViewRotatingEventHandler ViewRotating;
        public event _DSketchEvents_ProgressBeginEventHandler ProgressBegin;
        public event _DSketchEvents_ProgressStageEventHandler ProgressStage;
        public event _DSketchEvents_ProgressEndEventHandler ProgressEnd;
        public event _DSketchEvents_ClearedSelectedObjectsEventHandler ClearedSelectedObjects;
        public event _DSketchEvents_ZoningCompletedEventHandler ZoningCompleted;
        public event _DSketchEvents_HvacLoopComponentSelectedEventHandler HvacLoopComponentSelected;
        public event _DSketchEvents_HvacLoopConnectionSelectedEventHandler HvacLoopConnectionSelected;
        public event _DSketchEvents_HvacZoneSelectedEventHandler HvacZoneSelected;
        public event _DSketchEvents_HvacZoneComponentSelectedEventHandler HvacZoneComponentSelected;
        public event _DSketchEvents_HvacZoneSubComponentSelectedEventHandler HvacZoneSubComponentSelected;
        public event _DSketchEvents_HvacZoneGroupSelectedEventHandler HvacZoneGroupSelected;
        public event _DSketchEvents_HvacSubLoopConnectionSelectedEventHandler HvacSubLoopConnectionSelected;
        public event _DSketchEvents_HvacSubLoopSubComponentSelectedEventHandler HvacSubLoopSubComponentSelected;
        public event _DSketchEvents_HvacSubLoopComponentSelectedEventHandler HvacSubLoopComponentSelected;
        public event _DSketchEvents_HvacSubLoopSelectedEventHandler HvacSubLoopSelected;
        public event _DSketchEvents_HvacLoopSelectedEventHandler HvacLoopSelected;
        public event _DSketchEvents_PlaneSelectedEventHandler PlaneSelected;
        public event _DSketchEvents_AssemblyInstanceSelectedEventHandler AssemblyInstanceSelected;
        public event _DSketchEvents_ComponentBlockSelectedEventHandler ComponentBlockSelected;
        public event _DSketchEvents_OpeningSelectedEventHandler OpeningSelected;
        public event _DSketchEvents_SurfaceSelectedEventHandler SurfaceSelected;
        public event _DSketchEvents_BuildingSelectedEventHandler BuildingSelected;
        public event _DSketchEvents_BuildingBlockSelectedEventHandler BuildingBlockSelected;
        public event _DSketchEvents_ZoneSelectedEventHandler ZoneSelected;
        public event _DSketchEvents_LmaCalculationCompletedEventHandler LmaCalculationCompleted;
        public event _DSketchEvents_ComfortCalculationCompletedEventHandler ComfortCalculationCompleted;
        public event _DSketchEvents_MonitorCellSelectedEventHandler MonitorCellSelected;
        public event _DSketchEvents_GridRegionSelectedEventHandler GridRegionSelected;
        public event _DSketchEvents_RunCompletedEventHandler RunCompleted;
        public event _DSketchEvents_MemoryRequirementsEventHandler MemoryRequirements;
        public event _DSketchEvents_ResidualsEventHandler Residuals;
        public event _DSketchEvents_LogEventHandler Log;
        public event _DSketchEvents_MeshingCompletedEventHandler MeshingCompleted;
        public event _DSketchEvents_MeshingProgressEventHandler MeshingProgress;
        public event _DSketchEvents_MeshingStartedEventHandler MeshingStarted;
        public event _DSketchEvents_MeshSliceSelectedEventHandler MeshSliceSelected;
        public event _DSketchEvents_AuxCalculationLogEventHandler AuxCalculationLog;
#pragma warning restore CS0067

        /// <summary>
        /// Raises the named host event with its arguments, as the host does.
        /// </summary>
        public void Raise(string eventName, params object[] args)
        {
            var handler = (System.Delegate)typeof(Sketch).GetField(eventName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this);
            handler?.DynamicInvoke(args);
        }

        #endregion

        #region Selection

        /// <summary>
        /// Makes a model object current, with the indices of its place in the model; 0 when the
        /// model does not hold it.
        /// </summary>
        internal short SelectObject(object target)
        {
            if (target == null) return 0;
            var buildings = Site.Buildings;
            for (int b = 0; b < buildings.Count; b++)
            {
                var building = buildings[b];
                if (building == target) return Locate(target, "BUILDING", b);
                for (int p = 0; p < building.PerimeterBlocks.Count; p++)
                {
                    var block = building.PerimeterBlocks[p];
                    if (block == target) return Locate(target, "BUILDINGBLOCK", b, p);
                    for (int z = 0; z < block.Zones.Count; z++)
                    {
                        var zone = block.Zones[z];
                        if (zone == target) return Locate(target, "ZONE", b, p, z);
                        for (int s = 0; s < zone.Surfaces.Count; s++)
                        {
                            if (zone.Surfaces[s] == target) return Locate(target, "SURFACE", b, p, z, s);
                            int o = zone.Surfaces[s].Openings.IndexOf(target as SketchDOpening);
                            if (o >= 0) return Locate(target, "OPENING", b, p, z, s, o);
                        }
                    }
                    short found = SelectIn(block.ComponentBlocks, target, b, p);
                    if (found != 0) return found;
                }
                short inBuilding = SelectIn(building.ComponentBlocks, target, b, -1);
                if (inBuilding != 0) return inBuilding;
                int plane = building.Planes.IndexOf(target as SketchDPlane);
                if (plane >= 0) return Locate(target, "PLANE", b, plane: plane);
                int instance = building.AssemblyInstances.IndexOf(target as SketchDAssemblyInstance);
                if (instance >= 0) return Locate(target, "ASSEMBLYINSTANCE", b, instance: instance);
            }
            return 0;
        }

        short SelectIn(List<SketchDComponentBlock> blocks, object target, int b, int p)
        {
            for (int c = 0; c < blocks.Count; c++)
            {
                if (blocks[c] == target) return Locate(target, "COMPONENTBLOCK", b, p, component: c);
                for (int s = 0; s < blocks[c].Surfaces.Count; s++)
                {
                    if (blocks[c].Surfaces[s] == target) return Locate(target, "SURFACE", b, p, -1, s, component: c);
                    int o = blocks[c].Surfaces[s].Openings.IndexOf(target as SketchDOpening);
                    if (o >= 0) return Locate(target, "OPENING", b, p, -1, s, o, c);
                }
            }
            return 0;
        }

        short Locate(object target, string type, int b = -1, int p = -1, int z = -1, int s = -1, int o = -1,
                     int component = -1, int plane = -1, int instance = -1)
        {
            Selected = target;
            CurrentObjectType = type;
            BuildingIndex = b;
            PerimeterBlockIndex = p;
            ZoneIndex = z;
            SurfaceIndex = s;
            OpeningIndex = o;
            ComponentBlockIndex = component;
            PlaneIndex = plane;
            AssemblyInstanceIndex = instance;
            return -1;
        }

        SketchDPerimeterBlock Block(int b, int p) => At(At(Site.Buildings, b)?.PerimeterBlocks, p);
        SketchDZone Zone(int b, int p, int z) => At(Block(b, p)?.Zones, z);

        public short GotoSite()
        {
            Locate(Site, "SITE");
            return -1;
        }

        public short GotoBuilding(int buildingIdx) => SelectObject(At(Site.Buildings, buildingIdx));
        public short GotoPerimeterBlock(int buildingIdx, int blockIdx) => SelectObject(Block(buildingIdx, blockIdx));
        public short GotoComponentBlock(int buildingIdx, int blockIdx) => SelectObject(At(At(Site.Buildings, buildingIdx)?.ComponentBlocks, blockIdx));
        public short GotoZone(int buildingIdx, int blockIdx, int zoneIdx) => SelectObject(Zone(buildingIdx, blockIdx, zoneIdx));
        public short GotoSurface(int buildingIdx, int blockIdx, int zoneIdx, int surfaceIdx) =>
            SelectObject(At(Zone(buildingIdx, blockIdx, zoneIdx)?.Surfaces, surfaceIdx));

        /// <summary>
        /// Goes to the object at the given indices; 0 when the building is missing.
        /// </summary>
        public short GoToModelObject(string type, string level, int building, int block, int component, int plane,
                                     int instance, int zone, int surface, int opening)
        {
            if (At(Site.Buildings, building) == null) return 0;
            Record(nameof(GoToModelObject), type, level, building, block, component, plane, instance, zone, surface, opening);
            return Locate(null, type, building, block, zone, surface, opening, component, plane, instance);
        }

        /// <summary>
        /// Goes to the HVAC object at the given indices; 0 when the building has no HVAC network.
        /// </summary>
        public short GoToHVACSystemObject(string type, string level, int building, int loop, int zoneGroup, int zone,
                                          int subLoop, int zoneComponent, int subLoopComponent)
        {
            if (At(Site.Buildings, building)?.HVACNetwork == null) return 0;
            LoopIndex = loop;
            HVACZoneGroupIndex = zoneGroup;
            HVACZoneIndex = zone;
            SubLoopIndex = subLoop;
            HVACZoneComponentIndex = zoneComponent;
            SubLoopComponentIndex = subLoopComponent;
            return Record(nameof(GoToHVACSystemObject), type, level, building, loop, zoneGroup, zone, subLoop, zoneComponent, subLoopComponent);
        }

        public string GetCurrentObjectType() => CurrentObjectType;
        public int GetCurrentBuildingIndex() => BuildingIndex;
        public int GetCurrentPerimeterBlockIndex() => PerimeterBlockIndex;
        public int GetCurrentZoneIndex() => ZoneIndex;
        public int GetCurrentSurfaceIndex() => SurfaceIndex;
        public int GetCurrentSurfaceOpeningIndex() => OpeningIndex;
        public int GetCurrentComponentBlockIndex() => ComponentBlockIndex;
        public int GetCurrentPlaneIndex() => PlaneIndex;
        public int GetCurrentAssemblyInstanceIndex() => AssemblyInstanceIndex;
        public string GetCurrentHVACObjectType() => HVACObjectType;
        public int GetCurrentLoopIndex() => LoopIndex;
        public int GetCurrentSubLoopIndex() => SubLoopIndex;
        public int GetCurrentSubLoopComponentIndex() => SubLoopComponentIndex;
        public int GetCurrentSubLoopSubCompIndex() => SubLoopSubComponentIndex;
        public int GetCurrentHVZoneGroupIndex() => HVACZoneGroupIndex;
        public int GetCurrentHVACZoneIndex() => HVACZoneIndex;
        public int GetCurrentHVZoneComponentIndex() => HVACZoneComponentIndex;
        public int GetCurrentZoneSubComponentIndex() => HVACZoneSubComponentIndex;
        public short ObjectSelectedAtBuildingLevel() => Flag(ObjectSelectedAtBuilding);
        public short OpeningSelectedAtBuildingLevel() => Flag(OpeningSelectedAtBuilding);
        public short FloatingPartitionInCurrentBlock() => Flag(FloatingPartition);
        public int IsValidHVACEditObjectSelected() => Flag(ValidHVACEditObjectSelected);

        #endregion

        #region Model and application state

        public SketchDSite GetSite() => Site;
        public SketchDAssemblyLibrary GetAssemblyLibrary() => AssemblyLibrary;
        public SketchDComponents GetApplicationComponents() => Components;
        public SketchDTemplates GetApplicationTemplates() => Templates;
        public SketchDDataObject GetDataObject() => DataObject;
        public SketchDOpenGLInfo GetOpenGLInfo() => OpenGLInfo;
        public SketchDCFDStatus GetCFDStatusObject() => CFDStatus;
        public SketchDGBXMLFile GetGBXMLFile() => GBXMLFile;
        public SketchDDXFFile GetDXFFile() => DXFFile;
        public int GetNumberOfErrors() => Errors.Count;
        public SketchDError GetErrorFromIndex(int index) => At(Errors, index);
        public int GetNumberOfWarnings() => Warnings.Count;
        public SketchDWarning GetWarningFromIndex(int index) => At(Warnings, index);

        public short IsActiveProject() => Flag(ActiveProject);
        public int GetEditMode() => EditMode;
        public void SetEditMode(int mode) => EditMode = mode;
        public short GetViewType() => ViewType;
        public void SetViewType(short viewType) => ViewType = viewType;
        public int GetDecompositionLevel() => DecompositionLevel;
        public int GetBooleanBlockType() => BooleanBlockType;
        public short IsProtractorActive() => Flag(ProtractorActive);
        public void ActivateProtractor(short toggle) => ProtractorActive = toggle != 0;
        public int GetNumberOfConstructionLines() => ConstructionLines;
        public void RemoveAllConstructionLines() => ConstructionLines = 0;
        public int GetNumberOfMeasureLines() => MeasureLines;
        public void RemoveMeasureLines() => MeasureLines = 0;
        public void GetSiteRange(ref double minX, ref double minY, ref double minZ, ref double maxX, ref double maxY, ref double maxZ) =>
            Unpack(SiteRange, ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);

        public string GetCommand() => Command;
        public SketchDCommand GetCommandObject(string command) => Commands.TryGetValue(command, out var value) ? value : null;

        /// <summary>
        /// The host takes a command that it knows and that is enabled.
        /// </summary>
        public short SetCommand(string command)
        {
            var commandObject = GetCommandObject(command);
            if (commandObject == null || commandObject.enabled == 0) return 0;
            Command = command;
            return -1;
        }

        public short ResetCommand()
        {
            Command = "SELECTITEM";
            return -1;
        }

        /// <summary>
        /// Creates a building on the site and answers its index.
        /// </summary>
        public int CreateNewBuilding()
        {
            Site.Buildings.Add(new SketchDBuilding());
            return Site.Buildings.Count - 1;
        }

        public short CreateBuildingFromBookmark(int buildingIdx, int bookmarkIdx)
        {
            var bookmark = At(At(Site.Buildings, buildingIdx)?.Bookmarks, bookmarkIdx);
            if (bookmark == null) return 0;
            Site.Buildings.Add(bookmark.Copy());
            return -1;
        }

        public short InitialiseAssemblyInstance(int index) => Flag(At(At(Site.Buildings, BuildingIndex)?.AssemblyInstances, index) != null);
        public short TransferBuildingObjects(int srcBuildingIdx, int dstBuildingIdx) =>
            At(Site.Buildings, srcBuildingIdx) == null || At(Site.Buildings, dstBuildingIdx) == null
                ? (short)0 : Record(nameof(TransferBuildingObjects), srcBuildingIdx, dstBuildingIdx);

        #endregion

        #region Project files

        public short NewDocumentFile(string name, string path)
        {
            ActiveProject = true;
            return Record(nameof(NewDocumentFile), name, path);
        }

        public short OpenDocumentFile(string name, string path)
        {
            if (!Directory.Exists(path)) return 0;
            ActiveProject = true;
            return Record(nameof(OpenDocumentFile), name, path);
        }

        /// <summary>
        /// Work on the open project: 0 when there is none.
        /// </summary>
        short ProjectWork(string call, params object[] args) => ActiveProject ? Record(call, args) : (short)0;

        public short SaveDocumentFile() => ProjectWork(nameof(SaveDocumentFile));
        public short DocumentFileSaveAs(string name, string path) => ProjectWork(nameof(DocumentFileSaveAs), name, path);
        public short ImportProject(string path, int mode) => ProjectWork(nameof(ImportProject), path, mode);
        public short MergeModelData(string path) => ProjectWork(nameof(MergeModelData), path);
        public short SaveImageToFile(string path) => ProjectWork(nameof(SaveImageToFile), path);
        public short CreateStringMapFile(string path) => ProjectWork(nameof(CreateStringMapFile), path);
        public short ExportGBXMLFile(string path) => ProjectWork(nameof(ExportGBXMLFile), path);
        public short ExportHVACSystem(string path) => ProjectWork(nameof(ExportHVACSystem), path);
        public short ExportCFDSliceData(string path) => ProjectWork(nameof(ExportCFDSliceData), path);

        /// <summary>
        /// Reading a file that is not there fails; the host's reading of one is not rebuilt.
        /// </summary>
        short ReadFile(string call, string path, params object[] args) =>
            File.Exists(path) ? Record(call, new object[] { path }.Concat(args).ToArray()) : (short)0;

        public short ImportDXFFile(string path, double scaleFactor, double arcChordDistance, double attachmentHeight)
        {
            if (ReadFile(nameof(ImportDXFFile), path, scaleFactor, arcChordDistance, attachmentHeight) == 0) return 0;
            DXFFile = new SketchDDXFFile();
            return -1;
        }

        public void DestroyDXFFile() => DXFFile = null;
        public short ImportDrawingBitmap(string path, double attachmentHeight) => ReadFile(nameof(ImportDrawingBitmap), path, attachmentHeight);
        public void DestroyDrawingBitmap() => Record(nameof(DestroyDrawingBitmap));
        public short ImportHVACSystem(string path, int hardLocate) => ReadFile(nameof(ImportHVACSystem), path, hardLocate);
        public short DestroyHVACSystem() => Record(nameof(DestroyHVACSystem));
        public short SetBackgroundImagePath(string path) => ReadFile(nameof(SetBackgroundImagePath), path);

        /// <summary>
        /// A folder setting that names no folder is refused.
        /// </summary>
        short SetFolder(string call, string path) => Directory.Exists(path) ? Record(call, path) : (short)0;

        public short SetLibraryFilePath(string path) => SetFolder(nameof(SetLibraryFilePath), path);
        public short SetTemporaryFilePath(string path) => SetFolder(nameof(SetTemporaryFilePath), path);
        public short SetHVACDataPath(string path) => SetFolder(nameof(SetHVACDataPath), path);
        public short SetHVACImagePath(string path) => SetFolder(nameof(SetHVACImagePath), path);
        public short SetTexturePath(string path) => SetFolder(nameof(SetTexturePath), path);

        #endregion

        #region Host work that is not rebuilt

        public short BeginEditMode() => Record(nameof(BeginEditMode));
        public short EndEditMode() => Record(nameof(EndEditMode));
        public void CancelProcess() => Record(nameof(CancelProcess));
        public void CopySelectedObjects() => Record(nameof(CopySelectedObjects));
        public void DeleteSelectedObjects() => Record(nameof(DeleteSelectedObjects));
        public void EndPartitionStream() => Record(nameof(EndPartitionStream));
        public void UndoOperation() => Record(nameof(UndoOperation));
        public void RedoOperation() => Record(nameof(RedoOperation));
        public short UndoLastPoint() => Record(nameof(UndoLastPoint));
        public void RemoveAllOutlines() => Record(nameof(RemoveAllOutlines));
        public void GetPreviousView() => Record(nameof(GetPreviousView));
        public void SetProgramOptionRecordHandle(int handle) => Record(nameof(SetProgramOptionRecordHandle), handle);
        public void UpdateProgramOptions() => Record(nameof(UpdateProgramOptions));
        public short SetSystemColour(int colouredObject, byte r, byte g, byte b) => Record(nameof(SetSystemColour), colouredObject, r, g, b);
        public void ShowNorthIndicator(short show) => Record(nameof(ShowNorthIndicator), show);
        public void UpdateAssemblyInstanceSettings() => Record(nameof(UpdateAssemblyInstanceSettings));
        public void ZoneCurrentBlock() => Record(nameof(ZoneCurrentBlock));
        public void SetClipperTolerance(double tolerance) => Record(nameof(SetClipperTolerance), tolerance);
        public void SetGroundTextureID(int id) => Record(nameof(SetGroundTextureID), id);
        public void SetRevitFlag(short flag) => Record(nameof(SetRevitFlag), flag);
        public void SetSiteAzimuth(double azimuth) => Record(nameof(SetSiteAzimuth), azimuth);
        public void SetSolarAltitude(double altitude) => Record(nameof(SetSolarAltitude), altitude);
        public void SetSolarAzimuth(double azimuth) => Record(nameof(SetSolarAzimuth), azimuth);
        public short CreateExternalPerimeter(SketchDPointList points) => Record(nameof(CreateExternalPerimeter), points);
        public short CreateInternalPartitions(SketchDPointList points) => Record(nameof(CreateInternalPartitions), points);
        public void CreateShadingSurfaceList(short obstructions, short partitions) => Record(nameof(CreateShadingSurfaceList), obstructions, partitions);
        public int ModelContainsOpenManifold() => Flag(OpenManifold);
        public void UpdateModelSettings() => Record(nameof(UpdateModelSettings));
        public void UpdateHVACSettings() => Record(nameof(UpdateHVACSettings));
        public void SetDrawingBitmapTransparency(double transparency) => Record(nameof(SetDrawingBitmapTransparency), transparency);

        // Rendering
        public short InitialiseOpenGL() => Record(nameof(InitialiseOpenGL));
        public void FitWindow() => Record(nameof(FitWindow));
        public void OrbitView(double angle) => Record(nameof(OrbitView), angle);
        public void RefreshView() => Record(nameof(RefreshView));
        public void DoShadingCalculations(double azimuth, double altitude) => Record(nameof(DoShadingCalculations), azimuth, altitude);
        public void SetWatermark(short enable) => Record(nameof(SetWatermark), enable);
        public void SetWatermarkText(string text) => Record(nameof(SetWatermarkText), text);
        public void SwitchToSurfaceNormalView() => Record(nameof(SwitchToSurfaceNormalView));
        public void UpdateRenderSettings() => Record(nameof(UpdateRenderSettings));
        public void UpdateShadowVolumes() => Record(nameof(UpdateShadowVolumes));
        public void SetViewRotation(short rotation) => Record(nameof(SetViewRotation), rotation);
        public void SetPerimeterDrawMode(short mode) => Record(nameof(SetPerimeterDrawMode), mode);

        #endregion

        #region CFD

        public int GetNumberOfCFDLogEntries() => CFDLog.Count;
        public string GetCFDLogEntry(int index) => At(CFDLog, index);
        public int GetNumberOfCFDMonitorCells() => MonitorCellNames.Count;
        public string GetCFDMonitorCellName(int index) => At(MonitorCellNames, index);
        public int GetNumberCFDMonitorCellEntries(int cell) => At(MonitorCellEntries, cell)?.Count ?? 0;
        public string GetCFDMonitorCellEntry(int cell, int index) => At(At(MonitorCellEntries, cell), index);
        public int GetNumberOfCFDACERegions() => ACERegions.Count;

        public short GetCFDACERegion(int index, ref double x, ref double y, ref double z, ref double dx, ref double dy, ref double dz)
        {
            var r = At(ACERegions, index);
            if (r == null) return 0;
            Unpack(r, ref x, ref y, ref z, ref dx, ref dy, ref dz);
            return -1;
        }

        public short AddCFDACERegion(double x, double y, double z, double dx, double dy, double dz)
        {
            ACERegions.Add(new[] { x, y, z, dx, dy, dz });
            return -1;
        }

        public short EditCFDACERegion(int index, double x, double y, double z, double dx, double dy, double dz)
        {
            if (At(ACERegions, index) == null) return 0;
            ACERegions[index] = new[] { x, y, z, dx, dy, dz };
            return -1;
        }

        public short RemoveCFDACERegion(int index) => Remove(ACERegions, index);
        public short SelectCFDACERegion(int index) => At(ACERegions, index) == null ? (short)0 : Record(nameof(SelectCFDACERegion), index);

        public short GetCFDGridStatistics(ref double cellsInX, ref double cellsInY, ref double cellsInZ, ref double requiredMemory,
                                          ref double availableMemory, ref double maximumAspectRatio)
        {
            if (GridStatistics == null) return 0;
            Unpack(GridStatistics, ref cellsInX, ref cellsInY, ref cellsInZ, ref requiredMemory, ref availableMemory, ref maximumAspectRatio);
            return -1;
        }

        public short GetCFDFlowBalance(ref double inflow, ref double outflow)
        {
            if (FlowBalance == null) return 0;
            inflow = FlowBalance[0];
            outflow = FlowBalance[1];
            return -1;
        }

        public short GetCFDWeightedMeanValue(int variableType, ref double value)
        {
            if (!WeightedMeanValues.TryGetValue(variableType, out var mean)) return 0;
            value = mean;
            return -1;
        }

        public string GetBCFDKFileExtensions() => BCFDKFileExtensions;
        public int GetBCFDKRecommendedNumberOfCoresForMeshing() => CoresForMeshing;
        public int GetBCFDKRecommendedNumberOfCoresForSimulation() => CoresForSimulation;
        public short CFDMeshCreated() => Flag(MeshCreated);
        public short IsBCFDKInterfaceAvailable() => Flag(BCFDKInterfaceAvailable);
        public void ReInitialiseCFD() => Record(nameof(ReInitialiseCFD));
        public short SetCFDProjectPath(string path) => Record(nameof(SetCFDProjectPath), path);
        public short NewCFDProject() => Record(nameof(NewCFDProject));
        public short SaveCFDDisplay() => Record(nameof(SaveCFDDisplay));
        public short UpdateCFDDisplayOptions() => Record(nameof(UpdateCFDDisplayOptions));
        public short StartCFDMesh() => Record(nameof(StartCFDMesh));
        public short AbortCFDMesh() => Record(nameof(AbortCFDMesh));
        public short StartCFDRun() => Record(nameof(StartCFDRun));
        public void PauseCFDRun() => Record(nameof(PauseCFDRun));
        public void CancelCFDRun() => Record(nameof(CancelCFDRun));
        public short CalculateCFDComfortData() => Record(nameof(CalculateCFDComfortData));
        public void CancelCFDComfortCalc() => Record(nameof(CancelCFDComfortCalc));
        public void ResetCFDConvergence() => Record(nameof(ResetCFDConvergence));
        public void StartCFDLMACalc() => Record(nameof(StartCFDLMACalc));
        public void CancelCFDLMACalc() => Record(nameof(CancelCFDLMACalc));
        public void UpdateCFDSimulationData() => Record(nameof(UpdateCFDSimulationData));
        public void UpdateCFDSettings() => Record(nameof(UpdateCFDSettings));
        public void CreateBCFDKStreamlines() => Record(nameof(CreateBCFDKStreamlines));
        public void RemoveBCFDKIsosurfaceContours() => Record(nameof(RemoveBCFDKIsosurfaceContours));
        public void RemoveBCFDKStreamlines() => Record(nameof(RemoveBCFDKStreamlines));
        public void RemoveBCFDKStreamlineSeedPoints() => Record(nameof(RemoveBCFDKStreamlineSeedPoints));
        public short ReGenerateCFDGrid() => Record(nameof(ReGenerateCFDGrid));
        public short UpdateCFDGridRegion() => Record(nameof(UpdateCFDGridRegion));
        public short UpdateCFDMonitorCell() => Record(nameof(UpdateCFDMonitorCell));
        public short ReLoadCFDResults() => Record(nameof(ReLoadCFDResults));
        public short GenerateCFDBoundaryConditions() => Record(nameof(GenerateCFDBoundaryConditions));
        public short RemoveAllSlicesFromCFDDisplay() => Record(nameof(RemoveAllSlicesFromCFDDisplay));
        public short ResetCFDDisplayAttributes() => Record(nameof(ResetCFDDisplayAttributes));
        public short SaveBCFDKProject() => Record(nameof(SaveBCFDKProject));

        #endregion
    }
}
