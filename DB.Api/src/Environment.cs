using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using DB.Api.Collections;
using DB.Api.Contracts;
using DB.Api.Exceptions;
using DB.Api.Extensions;
using DB.Api.Utility;
using SKETCHLib;
using Convert = DB.Api.Utility.Convert;

namespace DB.Api
{
  /// <summary>
  ///   Defines methods that provide access to the SyraTix environment.
  /// </summary>
  /// <remarks>
  ///   Underpins some global event and environment methods
  /// </remarks>
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("DB.Api.Environment")]
  [Guid("CBF54794-3C5C-49CA-BB09-1001BF3426C3")]
  [ComVisible(true)]
  [ComSourceInterfaces(typeof (IEnvironment))]
  public partial class Environment : IEnvironment, IDisposable
  {
    readonly VersionInfo m_apiVersion = new VersionInfo {Major = 1};
    CfdOps               m_cfdOps     = new CfdOps();
    DocumentFileOps      m_docFileOps = new DocumentFileOps();

    DrawingBitmapOps m_bitmapOps     = new DrawingBitmapOps();
    DxfFileOps       m_dxfFileOps    = new DxfFileOps();
    Events           m_events        = new Events();
    Factory          m_factory       = new Factory();
    GbXmlFileOps     m_gbXmlFileOps  = new GbXmlFileOps();
    HvacOps          m_hvacOps       = new HvacOps();
    ModelOps         m_modelOps      = new ModelOps();
    RendererOps      m_rendererOps   = new RendererOps();
    SKETCHLib.Sketch m_skModule;
    VersionInfo      m_dbVersion;
    string           m_pluginsFolder;
    string           m_scriptsFolder;
    string           m_energyPlusFolder;

    #region Properties

    /// <summary>
    ///   Gets the version of SyraTix.
    /// </summary>
    public VersionInfo SyraTixVersion
    {
      get { return m_dbVersion; }
    }

    /// <summary>
    ///   Gets the SyraTix API version.
    /// </summary>
    public VersionInfo ApiVersion
    {
      get { return m_apiVersion; }
    }

    /// <summary>
    ///   Gets the renderer operations.
    /// </summary>
    public RendererOps RendererOperations
    {
      get { return m_rendererOps; }
    }

    /// <summary>
    ///   Gets the model operations.
    /// </summary>
    public ModelOps ModelOperations
    {
      get { return m_modelOps; }
    }

    /// <summary>
    ///   Gets the event dispatcher.
    /// </summary>
    public Events GlobalEvents
    {
      get { return m_events; }
    }

    /// <summary>
    ///   Gets the factory.
    /// </summary>
    public Factory FactoryOperations
    {
      get { return m_factory; }
    }

    /// <summary>
    ///   Gets the gbXML file operations.
    /// </summary>
    public GbXmlFileOps GbXmlFileOperations
    {
      get { return m_gbXmlFileOps; }
    }

    /// <summary>
    ///   Gets the HVAC operations.
    /// </summary>
    public HvacOps HvacOperations
    {
      get { return m_hvacOps; }
    }

    /// <summary>
    ///   Gets the DXF file operations.
    /// </summary>
    public DxfFileOps DxfFileOperations
    {
      get { return m_dxfFileOps; }
    }

    /// <summary>
    ///   Gets the drawing bitmap operations.
    /// </summary>
    public DrawingBitmapOps DrawingBitmapOperations
    {
      get { return m_bitmapOps; }
    }

    /// <summary>
    ///   Gets the document file operations.
    /// </summary>
    public DocumentFileOps DocumentFileOperations
    {
      get { return m_docFileOps; }
    }

    /// <summary>
    ///   Gets the Computational Fluid Dynamic operations.
    /// </summary>
    public CfdOps CfdOperations
    {
      get { return m_cfdOps; }
    }

    /// <summary>
    /// Gets or sets the edit mode.
    /// </summary>
    public ApplicationMode ApplicationMode
    {
      // The native edit mode integer is cast to the enum without a range check.
      get { return (ApplicationMode) m_skModule.GetEditMode(); }
      set { m_skModule.SetEditMode((int) value); }
    }

    /// <summary>
    ///   Gets the object library.
    /// </summary>
    public AssemblyLibrary AssemblyLibrary
    {
      get
      {
        // A null native object maps to a null result rather than an empty wrapper.
        SketchDAssemblyLibrary obj = m_skModule.GetAssemblyLibrary();
        return obj == null ? null : new AssemblyLibrary(obj);
      }
    }

    /// <summary>
    ///   Gets the application components.
    /// </summary>
    public ApplicationComponents ApplicationComponents
    {
      get
      {
        SketchDComponents obj = m_skModule.GetApplicationComponents();
        return obj == null ? null : new ApplicationComponents(obj);
      }
    }

    /// <summary>
    ///   Gets the application templates.
    /// </summary>
    public ApplicationTemplates ApplicationTemplates
    {
      get
      {
        SketchDTemplates obj = m_skModule.GetApplicationTemplates();
        return obj == null ? null : new ApplicationTemplates(obj);
      }
    }

    /// <summary>
    ///   Gets the type of the boolean block.
    /// </summary>
    public BooleanBlockType BooleanBlockType
    {
      get
      {
        int bbt = m_skModule.GetBooleanBlockType();
        // The native codes 0 to 4 map one-to-one onto the enum. Any other code throws, so a new
        // native block type needs a case here.
        switch (bbt)
        {
          case 0:
            return DB.Api.BooleanBlockType.BuildingBlock;
          case 1:
            return DB.Api.BooleanBlockType.ComponentBlock;
          case 2:
            return DB.Api.BooleanBlockType.OutlineBlock;
          case 3:
            return DB.Api.BooleanBlockType.BuildingAndOutlineBlock;
          case 4:
            return DB.Api.BooleanBlockType.ComponentAndOutlineBlock;
          default:
            throw new Exception("Unknown block type");
        }
      }
    }

    /// <summary>
    /// Gets or sets the current command.
    /// </summary>
    public Command CurrentCommand
    {
      get
      {
        string command = m_skModule.GetCommand();
        return Command.FromString(command);
      }
      set
      {
        // A null command throws before ToString is called on it.
        Param.ThrowIfNull(value);
        var command = value.ToString();
        // A zero native return means the command was rejected, and it surfaces as an exception
        // rather than a false return.
        if (m_skModule.SetCommand(command) == 0)
          throw new EnvironmentException("Failed to set command");
      }
    }

    /// <summary>
    ///   Gets the plug-ins folder.
    /// </summary>
    public string PluginsFolder
    {
      get { return m_pluginsFolder; }
    }

    /// <summary>
    ///   Gets the scripts folder.
    /// </summary>
    public string ScriptsFolder
    {
      get { return m_scriptsFolder; }
    }

    /// <summary>
    ///   Gets the EnergyPlus folder.
    /// </summary>
    public string EnergyPlusFolder
    {
      get { return m_energyPlusFolder; }
    }

    /// <summary>
    /// Gets the EnergyPlus input idf file path.
    /// </summary>
    public string EnergyPlusInputIdfPath
    {
      // The file name is appended with no separator, so the EnergyPlus folder must end with one. A
      // folder of "ep\" gives "ep\in.idf", but "ep" would give "epin.idf".
      get { return m_energyPlusFolder + "in.idf"; }
    }

    /// <summary>
    /// Gets the EnergyPlus input idd file path.
    /// </summary>
    public string EnergyPlusInputIddPath
    {
      // Plain concatenation, as in EnergyPlusInputIdfPath, so the folder needs a trailing
      // separator here too.
      get { return m_energyPlusFolder + "Energy+.idd"; }
    }

    /// <summary>
    ///   Sets the clipper tolerance.
    /// </summary>
    public double ClipperTolerance
    {
      set { m_skModule.SetClipperTolerance(value); }
    }

    /// <summary>
    ///   Gets the index of the current assembly instance.
    /// </summary>
    public int CurrentAssemblyInstanceIndex
    {
      get { return m_skModule.GetCurrentAssemblyInstanceIndex(); }
    }

    /// <summary>
    ///   Gets the index of the current building.
    /// </summary>
    public int CurrentBuildingIndex
    {
      get { return m_skModule.GetCurrentBuildingIndex(); }
    }

    /// <summary>
    ///   Gets the index of the current component block.
    /// </summary>
    public int CurrentComponentBlockIndex
    {
      get { return m_skModule.GetCurrentComponentBlockIndex(); }
    }

    /// <summary>
    ///   Gets the index of the current building block.
    /// </summary>
    public int CurrentBuildingBlockIndex
    {
      // The native layer calls building blocks "perimeter blocks"; this property reads that index.
      get { return m_skModule.GetCurrentPerimeterBlockIndex(); }
    }

    /// <summary>
    ///   Gets the index of the current plane.
    /// </summary>
    public int CurrentPlaneIndex
    {
      get { return m_skModule.GetCurrentPlaneIndex(); }
    }

    /// <summary>
    ///   Gets the index of the current surface.
    /// </summary>
    public int CurrentSurfaceIndex
    {
      get { return m_skModule.GetCurrentSurfaceIndex(); }
    }

    /// <summary>
    ///   Gets the index of the current opening.
    /// </summary>
    public int CurrentOpeningIndex
    {
      get { return m_skModule.GetCurrentSurfaceOpeningIndex(); }
    }

    /// <summary>
    /// Gets the index of the current zone.
    /// </summary>
    public int CurrentZoneIndex
    {
      get { return m_skModule.GetCurrentZoneIndex(); }
    }

    /// <summary>
    /// Gets the current model indices.
    /// </summary>
    public ModelIndices CurrentIndices
    {
      get
      {
        // Each index is read with a separate native call, so the values are not one atomic
        // snapshot.
        return new ModelIndices
          {
            AssemblyInstanceIndex = CurrentAssemblyInstanceIndex,
            BuildingBlockIndex = CurrentBuildingBlockIndex,
            BuildingIndex = CurrentBuildingIndex,
            ComponentBlockIndex = CurrentComponentBlockIndex,
            OpeningIndex = CurrentOpeningIndex,
            PlaneIndex = CurrentPlaneIndex,
            SurfaceIndex = CurrentSurfaceIndex,
            ZoneIndex = CurrentZoneIndex
          };
      }
    }

    /// <summary>
    ///   Gets  the current object type.
    /// </summary>
    public Type CurrentObjectType
    {
      get
      {
        string type = m_skModule.GetCurrentObjectType();
        switch (type)
        {
          case "SITE":
            return typeof(Site);

          case "BUILDING":
            return typeof(Building);

          case "BUILDINGBLOCK":
            return typeof(BuildingBlock);

          case "COMPONENTBLOCK":
            return typeof(ComponentBlock);

          case "ASSEMBLYINSTANCE":
            return typeof(AssemblyInstance);

          case "PLANE":
            return typeof(Plane);

          case "ZONE":
            return typeof(Zone);

          case "SURFACE":
            // A component block index of -1 means no component block is current. In that case the
            // surface belongs to the building model; otherwise it is a component block surface.
            if (CurrentComponentBlockIndex == -1)
              return typeof(Surface);
            return typeof (ComponentBlockSurface);

          case "OPENING":
            return typeof(Opening);

          // Any type string not listed above, including an empty one, yields null rather than an
          // exception.
          default:
            return null;
        }
      }
    }

    /// <summary>
    ///   Gets the current data object.
    /// </summary>
    public DataObject DataObject
    {
      get
      {
        // Null when the native layer has no data object; otherwise a fresh wrapper.
        SketchDDataObject obj = m_skModule.GetDataObject();
        return obj == null ? null : new DataObject(obj);
      }
    }

    /// <summary>
    ///   Gets the current decomposition level.
    /// </summary>
    public DecompositionLevel DecompositionLevel
    {
      get { return (DecompositionLevel) m_skModule.GetDecompositionLevel(); }
    }

    /// <summary>
    ///   Gets a value indicating whether a protractor is currently active.
    /// </summary>
    public bool IsProtractorActive
    {
      get { return m_skModule.IsProtractorActive() != 0; }
    }

    /// <summary>
    ///   Gets the collection of errors.
    /// </summary>
    public Errors Errors
    {
      // Each read builds a new wrapper over the native module, so two reads never return the same
      // instance.
      get { return new Errors(m_skModule); }
    }

    /// <summary>
    ///   Sets the texture ID of the current ground material.
    /// </summary>
    public int GroundTextureId
    {
      set { m_skModule.SetGroundTextureID(value); }
    }

    /// <summary>
    ///   Sets the library file path.
    /// </summary>
    public string LibraryFilePath
    {
      set
      {
        Param.ThrowIfNullOrEmpty(value);
        // The directory must already exist. The native setter is called only after this check
        // passes, and a zero return from it throws.
        if (!Directory.Exists(value))
          throw new DirectoryNotFoundException();
        if (m_skModule.SetLibraryFilePath(value) == 0)
          throw new EnvironmentException("Failed to set library file path");
      }
    }

    /// <summary>
    ///   Sets the revit flag.
    /// </summary>
    public bool RevitFlag
    {
      // The bool is converted to a short flag for the native call.
      set { m_skModule.SetRevitFlag(Convert.ToShort(value)); }
    }

    /// <summary>
    ///   Gets the site.
    /// </summary>
    public Site Site
    {
      // Each read returns a new Site wrapper.
      get { return new Site(m_skModule); }
    }

    /// <summary>
    ///   Sets the solar altitude [degrees].
    /// </summary>
    public double SolarAltitude
    {
      set { m_skModule.SetSolarAltitude(value); }
    }

    /// <summary>
    ///   Sets the solar azimuth [degres].
    /// </summary>
    public double SolarAzimuth
    {
      set { m_skModule.SetSolarAzimuth(value); }
    }

    /// <summary>
    ///   Sets the file path for temporary files.
    /// </summary>
    public string TemporaryFilePath
    {
      set
      {
        Param.ThrowIfNullOrEmpty(value);
        // The directory must already exist before the native setter is called; a zero native
        // return throws.
        if (!Directory.Exists(value))
          throw new DirectoryNotFoundException();
        if (m_skModule.SetTemporaryFilePath(value) == 0)
          throw new EnvironmentException("Failed to set temporary file path");
      }
    }

    /// <summary>
    /// Sets the current view type.
    /// </summary>
    public ViewType View
    {
      // The enum is narrowed to short for the native call, so its values must fit that range.
      set { m_skModule.SetViewType((short) value); }
    }

    /// <summary>
    ///   Gets the collection of warnings.
    /// </summary>
    public Warnings Warnings
    {
      // Each read builds a new Warnings wrapper.
      get { return new Warnings(m_skModule); }
    }

    /// <summary>
    ///   Gets a value indicating whether SyraTix has an active project.
    /// </summary>
    public bool IsActiveProject
    {
      get { return m_skModule.IsActiveProject() != 0; }
    }

    /// <summary>
    /// Gets the number of construction lines.
    /// </summary>
    public int ConstructionLinesCount
    {
      get { return m_skModule.GetNumberOfConstructionLines(); }
    }

    /// <summary>
    /// Gets the number of measure lines.
    /// </summary>
    public int MeasureLinesCount
    {
      get { return m_skModule.GetNumberOfMeasureLines(); }
    }

    /// <summary>
    /// Gets the view type.
    /// </summary>
    public ViewType ViewType
    {
      get { return (ViewType) m_skModule.GetViewType(); }
    }

    /// <summary>
    /// Gets a value indicating whether an opening is currently selected at building level.
    /// </summary>
    public bool IsOpeningSelectedAtBuildingLevel
    {
      get { return m_skModule.OpeningSelectedAtBuildingLevel() != 0; }
    }

    /// <summary>
    /// Gets a value indicating whether an object is currently selected at building level.
    /// </summary>
    public bool IsObjectSelectedAtBuildingLevel
    {
      get { return m_skModule.ObjectSelectedAtBuildingLevel() != 0; }
    }

    /// <summary>
    /// Gets a value indicating whether there is a partition in the current building block.
    /// </summary>
    public bool IsFloatingPartitionInCurrentBlock
    {
      get { return m_skModule.FloatingPartitionInCurrentBlock() != 0; }
    }

    #endregion

    #region Methods

    /// <summary>
    ///   Initialises the Environment instance.
    /// </summary>
    public bool Initialise(SKETCHLib.Sketch skModule, VersionInfo dbVersion, string pluginsFolder, string scriptsFolder, string energyPlusFolder)
    {
      // All arguments are validated before any field is assigned, so a null argument leaves the
      // instance untouched. Any exception is swallowed and reported only as a false return.
      try
      {
        Param.ThrowIfNull(skModule, "skModule");
        Param.ThrowIfNull(dbVersion, "dbVersion");
        Param.ThrowIfNullOrEmpty(pluginsFolder, "pluginsFolder");
        Param.ThrowIfNullOrEmpty(scriptsFolder, "scriptsFolder");
        Param.ThrowIfNullOrEmpty(energyPlusFolder, "energyPlusFolder");

        m_skModule = skModule;
        m_dbVersion = dbVersion;
        m_pluginsFolder = pluginsFolder;
        m_scriptsFolder = scriptsFolder;
        m_energyPlusFolder = energyPlusFolder;

        // Every operation object shares the same native module reference that this instance holds.
        m_rendererOps.Initialise(m_skModule);
        m_modelOps.Initialise(m_skModule);
        m_events.Initialise(m_skModule);
        m_factory.Initialise(m_skModule);
        m_gbXmlFileOps.Initialise(m_skModule);
        m_hvacOps.Initialise(m_skModule);
        m_dxfFileOps.Initialise(m_skModule);
        m_bitmapOps.Initialise(m_skModule);
        m_docFileOps.Initialise(m_skModule);
        m_cfdOps.Initialise(m_skModule);
        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    ///   Activates the protractor.
    /// </summary>
    /// <param name="toggle">
    ///   if set to <c>true</c> [toggle].
    /// </param>
    public void ActivateProtractor(bool toggle)
    {
      m_skModule.ActivateProtractor(Convert.ToShort(toggle));
    }

    /// <summary>
    ///   Checks whether it is safe to enter edit mode.
    /// </summary>
    /// <returns>
    ///   <c>true</c> if the environment has entered edit mode; otherwise, <c>false</c>.
    /// </returns>
    public bool BeginEditMode()
    {
      return m_skModule.BeginEditMode() != 0;
    }

    /// <summary>
    ///   Cancels the current process.
    /// </summary>
    public void CancelProcess()
    {
      m_skModule.CancelProcess();
    }

    /// <summary>
    ///   Copies the selected objects.
    /// </summary>
    public void CopySelectedObjects()
    {
      m_skModule.CopySelectedObjects();
    }

    /// <summary>
    ///   Deletes the currently selected objects.
    /// </summary>
    public void DeleteSelectedObjects()
    {
      m_skModule.DeleteSelectedObjects();
    }

    /// <summary>
    ///   Exits from edit mode.
    /// </summary>
    /// <returns>
    ///   <c>true</c> if the environment has exited edit mode; otherwise, <c>false</c>.
    /// </returns>
    public bool EndEditMode()
    {
      return m_skModule.EndEditMode() != 0;
    }

    /// <summary>
    /// Ends the partition stream.
    /// </summary>
    public void EndPartitionStream()
    {
      m_skModule.EndPartitionStream();
    }

    /// <summary>
    /// Gets the command object.
    /// </summary>
    public CommandObject GetCommandObject(Command command)
    {
      Param.ThrowIfNull(command);
      var cmd = command.ToString();
      // Null when the native layer has no object for this command string.
      SketchDCommand obj = m_skModule.GetCommandObject(cmd);
      return obj == null ? null : new CommandObject(obj);
    }

    /// <summary>
    /// Checks whether it is safe to go to the given building.
    /// </summary>
    /// <remarks>
    /// Quits the current mode, goes to the given level and selects the required object.
    /// </remarks>
    public bool GotoBuilding(int buildingIdx)
    {
      return m_skModule.GotoBuilding(buildingIdx) != 0;
    }

    /// <summary>
    /// Checks whether it is safe to go to the given component block.
    /// </summary>
    /// <remarks>
    /// Quits the current mode, goes to the given level and selects the required object.
    /// </remarks>
    public bool GotoComponentBlock(int buildingIdx, int blockIdx)
    {
      return m_skModule.GotoComponentBlock(buildingIdx, blockIdx) != 0;
    }

    /// <summary>
    /// Checks whether it is safe to go to the given building block.
    /// </summary>
    /// <remarks>
    /// Quits the current mode, goes to the given level and selects the required object.
    /// </remarks>
    public bool GotoBuildingBlock(int buildingIdx, int blockIdx)
    {
      // The building block index is passed to the native perimeter-block call.
      return m_skModule.GotoPerimeterBlock(buildingIdx, blockIdx) != 0;
    }

    /// <summary>
    /// Checks whether it is safe to go to the site.
    /// </summary>
    /// <remarks>
    /// Quits the current mode, goes to the given level and selects the required object.
    /// </remarks>
    public bool GotoSite()
    {
      return m_skModule.GotoSite() != 0;
    }

    /// <summary>
    /// Checks whether it is safe to go to the given surface.
    /// </summary>
    /// <remarks>
    /// Quits the current mode, goes to the given level and selects the required object.
    /// </remarks>
    public bool GotoSurface(int buildingIdx, int blockIdx, int zoneIdx, int surfaceIdx)
    {
      return m_skModule.GotoSurface(buildingIdx, blockIdx, zoneIdx, surfaceIdx) != 0;
    }

    /// <summary>
    /// Checks whether it is safe to go to the given zone.
    /// </summary>
    /// <remarks>
    /// Quits the current mode, goes to the given level and selects the required object.
    /// </remarks>
    public bool GotoZone(int buildingIdx, int perimBlockIdx, int zoneIdx)
    {
      return m_skModule.GotoZone(buildingIdx, perimBlockIdx, zoneIdx) != 0;
    }

    /// <summary>
    /// Checks whether it is safe to go to the given model decomposition level.
    /// </summary>
    public bool GotoModelObject(ModelObjectType type, DecompositionLevel level, ModelIndices indices)
    {
      // Arguments must follow the native parameter order. This order differs from the member order
      // of ModelIndices, so swapping any two would address a different object.
      return m_skModule.GoToModelObject(
        ModelObjectHelp.ModelObjectTypeToString(type),
        DecompositionLevelHelp.DecompositionLevelToString(level),
        indices.BuildingIndex,
        indices.BuildingBlockIndex,
        indices.ComponentBlockIndex,
        indices.PlaneIndex,
        indices.AssemblyInstanceIndex,
        indices.ZoneIndex,
        indices.SurfaceIndex,
        indices.OpeningIndex
        ) != 0;
    }

    /// <summary>
    /// Imports the given project.
    /// </summary>
    /// <param name="path"> The path to an existing SyraTix project (.dsbpro) file. </param>
    /// <param name="projectMode"> Defines how to import the specified project. </param>
    public bool ImportProject(string path, ProjectMode projectMode)
    {
      Param.ThrowIfNullOrEmpty(path);
      // The file must exist before the native import runs. The project mode enum is passed as its
      // integer value.
      if (!File.Exists(path))
        throw new FileNotFoundException();
      return m_skModule.ImportProject(path, (int) projectMode) != 0;
    }

    /// <summary>
    ///   Initialises the given assembly instance.
    /// </summary>
    public bool InitialiseAssemblyInstance(int assemblyInstanceIdx)
    {
      return m_skModule.InitialiseAssemblyInstance(assemblyInstanceIdx) != 0;
    }

    /// <summary>
    /// Undoes the last operation.
    /// </summary>
    public void UndoOperation()
    {
      m_skModule.UndoOperation();
    }

    /// <summary>
    /// Redoes the last operation.
    /// </summary>
    public void RedoOperation()
    {
      m_skModule.RedoOperation();
    }

    /// <summary>
    ///   Removes all Measure lines.
    /// </summary>
    public void RemoveAllMeasureLines()
    {
      m_skModule.RemoveMeasureLines();
    }

    /// <summary>
    /// Removes all construction lines.
    /// </summary>
    public void RemoveAllConstructionLines()
    {
      m_skModule.RemoveAllConstructionLines();
    }

    /// <summary>
    /// Removes all outlines.
    /// </summary>
    public void RemoveAllOutlines()
    {
      m_skModule.RemoveAllOutlines();
    }

    /// <summary>
    /// Resets the command.
    /// </summary>
    public bool ResetCommand()
    {
      return m_skModule.ResetCommand() != 0;
    }

    /// <summary>
    ///   Restores to a previous view of the objects currently being edited.
    /// </summary>
    public void RestorePreviousView()
    {
      // Restoring the previous view is done by the native call that fetches it.
      m_skModule.GetPreviousView();
    }

    /// <summary>
    /// Saves a screenshot of the current building to a .bmp image file.
    /// </summary>
    public bool SaveImageToFile(string path)
    {
      Param.ThrowIfNullOrEmpty(path);
      return m_skModule.SaveImageToFile(path) != 0;
    }

    /// <summary>
    ///   Sets the program options record handle.
    /// </summary>
    /// <remarks> RevitChase calls this function before calling UpdateProgramOptions. </remarks>
    /// <param name="handle"> The handle. </param>
    public void SetProgramOptionsRecordHandle(int handle)
    {
      // Must precede UpdateProgramOptions, which relies on this handle.
      m_skModule.SetProgramOptionRecordHandle(handle);
    }

    /// <summary>
    /// Overrides an internal colour to the given values.
    /// </summary>
    public bool SetSystemColour(ColouredObject obj, byte r, byte g, byte b)
    {
      return m_skModule.SetSystemColour((int) obj, r, g, b) != 0;
    }

    /// <summary>
    ///   Sets a global show/hide flag - the indicator is not referenced per building.
    /// </summary>
    /// <param name="value">
    ///   if set to <c>true</c> [value].
    /// </param>
    public void ShowNorthIndicator(bool value)
    {
      m_skModule.ShowNorthIndicator(Convert.ToShort(value));
    }

    /// <summary>
    /// Copies Building.Perimeter.BuildingBlock.ComponentBlock.Plane.Surface.Opening
    /// </summary>
    public bool TransferBuildingObjects(int srcBuildingIdx, int dstBuildingIdx)
    {
      return m_skModule.TransferBuildingObjects(srcBuildingIdx, dstBuildingIdx) != 0;
    }

    /// <summary>
    /// Removes the last drawn construction line.
    /// </summary>
    public bool UndoLastPoint()
    {
      return m_skModule.UndoLastPoint() != 0;
    }

    /// <summary>
    ///   Updates the assembly instance settings.
    /// </summary>
    public void UpdateAssemblyInstanceSettings()
    {
      m_skModule.UpdateAssemblyInstanceSettings();
    }

    /// <summary>
    /// Calls API's OnProgramOptionsUpdate implementation.
    /// </summary>
    /// <remarks> Must call SetProgramOptionsRecordHandle first. </remarks>
    public void UpdateProgramOptions()
    {
      // SetProgramOptionsRecordHandle must have been called first.
      m_skModule.UpdateProgramOptions();
    }

    /// <summary>
    /// Creates zones within the current building block.
    /// </summary>
    public void ZoneCurrentBlock()
    {
      m_skModule.ZoneCurrentBlock();
    }

    /// <summary>
    ///   Releases the operation objects and the native module.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      // Each operation object is disposed once and then set to null, so a repeated Dispose call
      // skips it.
      if (disposing)
      {
        if (m_rendererOps != null)
        {
          m_rendererOps.Dispose();
          m_rendererOps = null;
        }
        if (m_modelOps != null)
        {
          m_modelOps.Dispose();
          m_modelOps = null;
        }
        if (m_events != null)
        {
          m_events.Dispose();
          m_events = null;
        }
        if (m_factory != null)
        {
          m_factory.Dispose();
          m_factory = null;
        }
        if (m_gbXmlFileOps != null)
        {
          m_gbXmlFileOps.Dispose();
          m_gbXmlFileOps = null;
        }
        if (m_hvacOps != null)
        {
          m_hvacOps.Dispose();
          m_hvacOps = null;
        }
        if (m_dxfFileOps != null)
        {
          m_dxfFileOps.Dispose();
          m_dxfFileOps = null;
        }
        if (m_bitmapOps != null)
        {
          m_bitmapOps.Dispose();
          m_bitmapOps = null;
        }
        if (m_docFileOps != null)
        {
          m_docFileOps.Dispose();
          m_docFileOps = null;
        }
        if (m_cfdOps != null)
        {
          m_cfdOps.Dispose();
          m_cfdOps = null;
        }
      }
      // Cleared whether or not disposing is true. After this, any member that reaches the native
      // module throws NullReferenceException.
      m_skModule = null;
      // Forces a garbage collection once the references above have been dropped.
      GC.Collect();
    }

    /// <summary>
    ///   Releases all resources.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
    }

    #endregion

    #region Operations

    /// <summary>
    ///   Operations for creating or opening a project file.
    /// </summary>
    public class DocumentFileOps : IDisposable
    {
      SKETCHLib.Sketch m_skModule;

      internal void Initialise(SKETCHLib.Sketch skModule)
      {
        m_skModule = skModule;
      }

      /// <summary>
      ///   Initialises a new project.
      /// </summary>
      /// <param name="projectName">Name of DSB file (without path or extension).</param>
      /// <param name="projectPath">Path to folder containing DSB file.</param>
      public bool Create(string projectName, string projectPath)
      {
        Param.ThrowIfNullOrEmpty(projectName, "projectName");
        Param.ThrowIfNullOrEmpty(projectPath, "projectPath");

        return m_skModule.NewDocumentFile(projectName, projectPath) != 0;
      }

      /// <summary>
      /// Opens an existing project.
      /// </summary>
      /// <param name="projectName"> Name of DSB file (without path or extension). </param>
      /// <param name="projectPath"> Path to folder containing the DSB file. </param>
      public bool Open(string projectName, string projectPath)
      {
        Param.ThrowIfNullOrEmpty(projectName, "projectName");
        Param.ThrowIfNullOrEmpty(projectPath, "projectPath");

        return m_skModule.OpenDocumentFile(projectName, projectPath) != 0;
      }

      /// <summary>
      ///   Saves the current project.
      /// </summary>
      public bool Save()
      {
        return m_skModule.SaveDocumentFile() != 0;
      }

      /// <summary>
      ///   Saves the current project with a different name and path.
      /// </summary>
      /// <param name="projectName">Name of DSB file (without path or extension).</param>
      /// <param name="projectPath">Path to DSB file.</param>
      public bool SaveAs(string projectName, string projectPath)
      {
        Param.ThrowIfNullOrEmpty(projectName, "projectName");
        Param.ThrowIfNullOrEmpty(projectPath, "projectPath");

        return m_skModule.DocumentFileSaveAs(projectName, projectPath) != 0;
      }

      public void Dispose()
      {
        // The host owns the shared native module, so only this reference is dropped.
        if (m_skModule == null) return;
        m_skModule = null;
      }
    }

    /// <summary>
    ///   Operations for importing or destroying drawing bitmaps.
    /// </summary>
    public partial class DrawingBitmapOps : IDisposable
    {
      SKETCHLib.Sketch m_skModule;

      internal void Initialise(SKETCHLib.Sketch skModule)
      {
        m_skModule = skModule;
        // Each handler listens to the host's event of the same name.
        m_skModule.DrawingBitmapSelected += OnDrawingBitmapSelected;
      }

      /// <summary>
      ///   Raised when a bitmap is selected.
      /// </summary>
      public event Action DrawingBitmapSelected = () => {};

      /// <summary>
      ///   Imports the drawing bitmap.
      /// </summary>
      public bool Import(string path, double attachementHeight)
      {
        Param.ThrowIfNullOrEmpty(path);
        return m_skModule.ImportDrawingBitmap(path, attachementHeight) != 0;
      }

      /// <summary>
      ///   Sets the transparency.
      /// </summary>
      /// <param name="transparency"> The transparency in percent. </param>
      public void SetTransparency(double transparency)
      {
        m_skModule.SetDrawingBitmapTransparency(transparency);
      }

      /// <summary>
      ///   Destroys the drawing bitmap.
      /// </summary>
      public void Destroy()
      {
        m_skModule.DestroyDrawingBitmap();
      }

      void OnDrawingBitmapSelected()
      {
        DrawingBitmapSelected();
      }

      /// <summary>
      ///   Releases unmanaged resources.
      /// </summary>
      public void Dispose()
      {
        // The host owns the shared native module, so only this reference is dropped.
        if (m_skModule == null) return;
        m_skModule = null;
      }
    }

    /// <summary>
    ///   Operations for importing or destroying DXF files.
    /// </summary>
    public partial class DxfFileOps : IDisposable
    {
      SKETCHLib.Sketch m_skModule;

      internal void Initialise(SKETCHLib.Sketch skModule)
      {
        m_skModule = skModule;
        // Each handler listens to the host's event of the same name.
        m_skModule.FileSelected += OnFileSelected;
      }

      /// <summary>
      ///   Raised when a DXF file is selected.
      /// </summary>
      public event Action FileSelected = () => {};

      /// <summary>
      ///   Gets the current DXF file.
      /// </summary>
      public DxfFile Current
      {
        get
        {
          // Null when no DXF file is loaded.
          SketchDDXFFile obj = m_skModule.GetDXFFile();
          return obj == null ? null : new DxfFile(obj);
        }
      }

      /// <summary>
      ///   Imports the given DXF file.
      /// </summary>
      /// <param name="path">Path to the DXF file.</param>
      /// <param name="scaleFactor">A scale factor applied to the DXF file.</param>
      /// <param name="arcChordDistance">The chord distance for polyline arcs.</param>
      /// <param name="attachmentHeight">The attachment height of the imported geometry.</param>
      public bool Import(string path, double scaleFactor, double arcChordDistance,
                            double attachmentHeight)
      {
        Param.ThrowIfNullOrEmpty(path);
        return m_skModule.ImportDXFFile(path, scaleFactor, arcChordDistance,
                                       attachmentHeight) != 0;
      }

      /// <summary>
      ///   Destroys the current DXF file.
      /// </summary>
      public void Destroy()
      {
        m_skModule.DestroyDXFFile();
      }

      void OnFileSelected()
      {
        FileSelected();
      }

      /// <summary>
      ///   Releases unmanaged resources.
      /// </summary>
      public void Dispose()
      {
        // The host owns the shared native module, so only this reference is dropped.
        if (m_skModule == null) return;
        m_skModule = null;
      }
    }

    /// <summary>
    /// Handles events raised from the native SyraTix environment.
    /// </summary>
    public partial class Events : IDisposable
    {
      SKETCHLib.Sketch m_skModule;

      internal void Initialise(SKETCHLib.Sketch skModule)
      {
        m_skModule = skModule;
        // Each handler listens to the host's event of the same name.
        m_skModule.SolarTime += OnSolarTime;
        m_skModule.ClippingPlaneOrientationSwitched += OnClippingPlaneOrientationSwitched;
        m_skModule.AssemblyUpdated += OnAssemblyUpdated;
        m_skModule.QuantityMeasured += OnQuantityMeasured;
        m_skModule.UpdateCursorPosition += OnUpdateCursorPosition;
        m_skModule.UpdateRedoMenuEntry += OnUpdateRedoMenuEntry;
        m_skModule.UpdateUndoMenuEntry += OnUpdateUndoMenuEntry;
        m_skModule.WarningCondition += OnWarningCondition;
        m_skModule.ErrorCondition += OnErrorCondition;
        m_skModule.EscapeKeyPressed += OnEscapeKeyPressed;
        m_skModule.ViewChanged += OnViewChanged;
        m_skModule.DecompositionLevelChanged += OnDecompositionLevelChanged;
        m_skModule.MiddleMouseButtonUp += OnMiddleMouseButtonUp;
        m_skModule.MiddleMouseButtonDown += OnMiddleMouseButtonDown;
        m_skModule.RightMouseButtonDown += OnRightMouseButtonDown;
        m_skModule.ConstructionLineSelected += OnConstructionLineSelected;
        m_skModule.RefreshNavigator += OnRefreshNavigator;
        m_skModule.MoveEnd += OnMoveEnd;
        m_skModule.MoveBegin += OnMoveBegin;
        m_skModule.CopyEnd += OnCopyEnd;
        m_skModule.CopyBegin += OnCopyBegin;
        m_skModule.HelpRequested += OnHelpRequested;
        m_skModule.BlockOutlineSelected += OnBlockOutlineSelected;
        m_skModule.BuildingBlockObjectsSelected += OnBuildingBlockObjectSelected;
        m_skModule.NullSelection += OnNullSelection;
        m_skModule.ZoneObjectSelected += OnZoneObjectSelected;
        m_skModule.LoadAttributes += OnLoadAttributes;
        m_skModule.ViewRotating += OnViewRotating;
        m_skModule.ProgressBegin += OnProgressBegin;
        m_skModule.ProgressStage += OnProgressStage;
        m_skModule.ProgressEnd += OnProgressEnd;
        m_skModule.ClearedSelectedObjects += OnClearedSelectedObjects;
        m_skModule.ZoningCompleted += OnZoningCompleted;
        m_skModule.HvacLoopComponentSelected += OnHvacLoopComponentSelected;
        m_skModule.HvacLoopConnectionSelected += OnHvacLoopConnectionSelected;
        m_skModule.HvacZoneSelected += OnHvacZoneSelected;
        m_skModule.HvacZoneComponentSelected += OnHvacZoneComponentSelected;
        m_skModule.HvacZoneSubComponentSelected += OnHvacZoneSubComponentSelected;
        m_skModule.HvacZoneGroupSelected += OnHvacZoneGroupSelected;
        m_skModule.HvacSubLoopConnectionSelected += OnHvacSubLoopConnectionSelected;
        m_skModule.HvacSubLoopSubComponentSelected += OnHvacSubLoopSubComponentSelected;
        m_skModule.HvacSubLoopComponentSelected += OnHvacSubLoopComponentSelected;
        m_skModule.HvacSubLoopSelected += OnHvacSubLoopSelected;
        m_skModule.HvacLoopSelected += OnHvacLoopSelected;
        m_skModule.PlaneSelected += OnPlaneSelected;
        m_skModule.AssemblyInstanceSelected += OnAssemblyInstanceSelected;
        m_skModule.ComponentBlockSelected += OnComponentBlockSelected;
        m_skModule.OpeningSelected += OnOpeningSelected;
        m_skModule.SurfaceSelected += OnSurfaceSelected;
        m_skModule.BuildingSelected += OnBuildingSelected;
        m_skModule.BuildingBlockSelected += OnBuildingBlockSelected;
        m_skModule.ZoneSelected += OnZoneSelected;
      }

      #region Selection Events

      /// <summary>
      ///   Raised when a building is selected.
      /// </summary>
      public event Action<int> BuildingSelected = idx => { };

      /// <summary>
      ///   Raised when a building block is selected.
      /// </summary>
      public event Action<int> BuildingBlockSelected = idx => { };

      /// <summary>
      ///   Raised when a zone is selected.
      /// </summary>
      public event Action<int> ZoneSelected = idx => { };

      /// <summary>
      ///   Raised when a surface is selected.
      /// </summary>
      public event Action<int> SurfaceSelected = idx => { };

      /// <summary>
      /// RAised when an opening is selected.
      /// </summary>
      public event Action<int> OpeningSelected = idx => { };

      /// <summary>
      ///   Raised when a component block is selected.
      /// </summary>
      public event Action<int> ComponentBlockSelected = idx => { };

      /// <summary>
      ///   Raised when an assembly instance is selected.
      /// </summary>
      public event Action<int> AssemblyInstanceSelected = idx => { };

      /// <summary>
      ///   Raised when a plane is selected.
      /// </summary>
      public event Action<int> PlaneSelected = idx => { };

      /// <summary>
      ///   Raised when a HVAC loop is selected.
      /// </summary>
      public event Action<int> HvacLoopSelected = idx => { };

      /// <summary>
      /// Raised when a HVAC subloop is selected.
      /// </summary>
      public event Action<int> HvacSubLoopSelected = idx => { };

      /// <summary>
      /// Raised when a HVAC subloop component is selected.
      /// </summary>
      public event Action<int> HvacSubLoopComponentSelected = idx => { };

      /// <summary>
      /// Raised when a HVAC subloop sub-component is selected.
      /// </summary>
      public event Action<int> HvacSubLoopSubComponentSelected = idx => { };

      /// <summary>
      /// Raised when a HVAC subloop connection is selected.
      /// </summary>
      public event Action<int> HvacSubLoopConnectionSelected = idx => { };

      /// <summary>
      /// Raised when a HVAC zone is selected.
      /// </summary>
      public event Action<int> HvacZoneSelected = idx => { };

      /// <summary>
      /// Raised when a HVAC zone group is selected.
      /// </summary>
      public event Action<int> HvacZoneGroupSelected = idx => { };

      /// <summary>
      /// Raised when a HVAC zone component is selected.
      /// </summary>
      public event Action<int> HvacZoneComponentSelected = idx => { };

      /// <summary>
      /// Raised when a HVAC zone sub-component is selected.
      /// </summary>
      public event Action<int> HvacZoneSubComponentSelected = idx => { };

      /// <summary>
      /// Raised when an HVAC loop connection is selected.
      /// </summary>
      public event Action<int> HvacLoopConnectionSelected = idx => { };

      /// <summary>
      /// Raised when an HVAC loop component is selected.
      /// </summary>
      public event Action<int> HvacLoopComponentSelected = idx => { };

      #endregion

      /// <summary>
      /// Raised when zoning has completed.
      /// </summary>
      public event Action ZoningCompleted = () => {};

      /// <summary>
      ///   Raised when all objects are cleared.
      /// </summary>
      public event Action ClearedSelectedObjects = () => {};

      /// <summary>
      /// Raised when a process begins.
      /// </summary>
      public event Action<int> ProgressBegin = progress => {};

      /// <summary>
      /// Raised when a stage is completed.
      /// </summary>
      public event Action<int> ProgressStage = progress => { };

      /// <summary>
      /// Raised when a process completes.
      /// </summary>
      public event Action ProgressEnd = () => {};

      /// <summary>
      ///   Raised when the view is rotating.
      /// </summary>
      public event Action ViewRotating = () => {};

      /// <summary>
      /// Raised when data should be loaded.
      /// </summary>
      public event Action LoadAttributes = () => {};

      /// <summary>
      /// Raised when a zone object is selected.
      /// </summary>
      public event Action ZoneObjectSelected = () => {};

      /// <summary>
      ///   Raised on a null selection.
      /// </summary>
      public event Action NullSelection = () => {};

      /// <summary>
      /// Raised when a building block object is selected.
      /// </summary>
      public event Action BuildingBlockObjectSelected = () => {};

      /// <summary>
      ///   Raised when a block outline is selected.
      /// </summary>
      public event Action BlockOutlineSelected = () => {};

      /// <summary>
      ///   Raised when help is requested.
      /// </summary>
      public event Action HelpRequested = () => {};

      /// <summary>
      ///   Raised when a copy begins.
      /// </summary>
      public event Action CopyBegin = () => {};

      /// <summary>
      ///   Raised when a copy has ended.
      /// </summary>
      public event Action CopyEnd = () => {};

      /// <summary>
      ///   Raised when a move begins.
      /// </summary>
      public event Action MoveBegin = () => {};

      /// <summary>
      ///   Raised when a move has ended.
      /// </summary>
      public event Action MoveEnd = () => {};

      /// <summary>
      ///   Raised when the navigator should be refreshed.
      /// </summary>
      public event Action RefreshNavigator = () => {};

      /// <summary>
      ///   Raised when a construction line is selected.
      /// </summary>
      public event Action ConstructionLineSelected = () => {};

      /// <summary>
      ///   Raised when the right mouse button is pressed down.
      /// </summary>
      public event Action RightMouseButtonDown = () => {};

      /// <summary>
      ///   Raised when the middle mouse button is pressed down.
      /// </summary>
      public event Action MiddleMouseButtonDown = () => {};

      /// <summary>
      ///   Raised when the middle mouse button is released up.
      /// </summary>
      public event Action MiddleMouseButtonUp = () => {};

      /// <summary>
      ///   Raised when the decomposition level is changed.
      /// </summary>
      public event Action<int> DecompositionLevelChanged = i => {};

      /// <summary>
      /// Raised when the cursor is moved.
      /// </summary>
      public event Action<double, double, double> CursorPositionChanged = (x, y, z) => {};

      /// <summary>
      ///   Raised when the view is changed.
      /// </summary>
      public event Action<ViewType> ViewChanged = (viewType) => {};

      /// <summary>
      ///   Raised when the escape key is pressed.
      /// </summary>
      public event Action EscapeKeyPressed = () => {};

      /// <summary>
      ///   Raised when an error has occured.
      /// </summary>
      public event Action<int> ErrorCondition = code => {};

      /// <summary>
      ///   Raised when a warning has occured.
      /// </summary>
      public event Action WarningCondition = () => {};

      /// <summary>
      /// Raised when the undo menu entry state should be changed.
      /// </summary>
      public event Action<int> UpdateUndoMenuEntry = i => {};

      /// <summary>
      /// Raised when the redo menu entry state should be changed.
      /// </summary>
      public event Action<int> UpdateRedoMenuEntry = i => {};

      /// <summary>
      /// Raised when an opening has been selected at building level.
      /// </summary>
      public event Action OpeningSelectedAtBuildingLevel = () => {};

      /// <summary>
      /// Raised when a measured value has been calculated.
      /// </summary>
      public event Action<double> QuantityMeasured = value => {};

      /// <summary>
      /// Raised when the assembly has changed.
      /// </summary>
      public event Action AssemblyUpdated = () => {};

      /// <summary>
      /// Raised when the clipping plane orientation has been switched.
      /// </summary>
      public event Action ClippingPlaneOrientationSwitched = () => { };

      /// <summary>
      /// Raised when the Sun is moved.
      /// </summary>
      public event Action<string> SolarTime = time => {};

      void OnSolarTime(string time)
      {
        SolarTime(time);
      }

      void OnClippingPlaneOrientationSwitched()
      {
        ClippingPlaneOrientationSwitched();
      }

      void OnAssemblyUpdated()
      {
        AssemblyUpdated();
      }

      void OnQuantityMeasured(double value)
      {
        QuantityMeasured(value);
      }

      void OnUpdateCursorPosition(double xCoordinate, double yCoordinate, double zCoordinate)
      {
        CursorPositionChanged(xCoordinate, yCoordinate, zCoordinate);
      }

      void OnUpdateRedoMenuEntry(int entry)
      {
        UpdateRedoMenuEntry(entry);
      }

      void OnUpdateUndoMenuEntry(int entry)
      {
        UpdateUndoMenuEntry(entry);
      }

      void OnWarningCondition()
      {
        WarningCondition();
      }

      void OnErrorCondition(int errorCode)
      {
        ErrorCondition(errorCode);
      }

      void OnEscapeKeyPressed()
      {
        EscapeKeyPressed();
      }

      void OnViewChanged(short newViewType)
      {
        // The native short is cast straight to the enum, so values outside the defined members
        // pass through unchanged.
        ViewChanged((ViewType) newViewType);
      }

      void OnDecompositionLevelChanged(short newLevel)
      {
        // The native short is widened to int for subscribers.
        DecompositionLevelChanged(newLevel);
      }

      void OnMiddleMouseButtonUp()
      {
        MiddleMouseButtonUp();
      }

      void OnMiddleMouseButtonDown()
      {
        MiddleMouseButtonDown();
      }

      void OnRightMouseButtonDown()
      {
        RightMouseButtonDown();
      }

      void OnConstructionLineSelected()
      {
        ConstructionLineSelected();
      }

      void OnRefreshNavigator()
      {
        RefreshNavigator();
      }

      void OnMoveEnd()
      {
        MoveEnd();
      }

      void OnMoveBegin()
      {
        MoveBegin();
      }

      void OnCopyEnd()
      {
        CopyEnd();
      }

      void OnCopyBegin()
      {
        CopyBegin();
      }

      void OnHelpRequested()
      {
        HelpRequested();
      }

      void OnBlockOutlineSelected()
      {
        BlockOutlineSelected();
      }

      void OnBuildingBlockObjectSelected()
      {
        BuildingBlockObjectSelected();
      }

      void OnNullSelection()
      {
        NullSelection();
      }

      void OnZoneObjectSelected()
      {
        ZoneObjectSelected();
      }

      void OnLoadAttributes()
      {
        LoadAttributes();
      }

      void OnViewRotating()
      {
        ViewRotating();
      }

      void OnProgressBegin(int process)
      {
        ProgressBegin(process);
      }

      void OnProgressStage(int progress)
      {
        ProgressStage(progress);
      }

      void OnProgressEnd()
      {
        ProgressEnd();
      }

      void OnClearedSelectedObjects()
      {
        ClearedSelectedObjects();
      }

      void OnZoningCompleted()
      {
        ZoningCompleted();
      }

      void OnHvacLoopComponentSelected(int index)
      {
        HvacLoopComponentSelected(index);
      }

      void OnHvacLoopConnectionSelected(int index)
      {
        HvacLoopConnectionSelected(index);
      }

      void OnHvacZoneSelected(int index)
      {
        HvacZoneSelected(index);
      }

      void OnHvacZoneComponentSelected(int index)
      {
        HvacZoneComponentSelected(index);
      }

      void OnHvacZoneSubComponentSelected(int index)
      {
        HvacZoneSubComponentSelected(index);
      }

      void OnHvacZoneGroupSelected(int index)
      {
        HvacZoneGroupSelected(index);
      }

      void OnHvacSubLoopConnectionSelected(int index)
      {
        HvacSubLoopConnectionSelected(index);
      }

      void OnHvacSubLoopSubComponentSelected(int index)
      {
        HvacSubLoopSubComponentSelected(index);
      }

      void OnHvacSubLoopComponentSelected(int index)
      {
        HvacSubLoopComponentSelected(index);
      }

      void OnHvacSubLoopSelected(int index)
      {
        HvacSubLoopSelected(index);
      }

      void OnHvacLoopSelected(int index)
      {
        HvacLoopSelected(index);
      }

      void OnPlaneSelected(int index)
      {
        PlaneSelected(index);
      }

      void OnAssemblyInstanceSelected(int index)
      {
        AssemblyInstanceSelected(index);
      }

      void OnComponentBlockSelected(int index)
      {
        ComponentBlockSelected(index);
      }

      void OnOpeningSelected(int index)
      {
        OpeningSelected(index);
      }

      void OnSurfaceSelected(int index)
      {
        SurfaceSelected(index);
      }

      void OnBuildingSelected(int index)
      {
        BuildingSelected(index);
      }

      void OnBuildingBlockSelected(int index)
      {
        BuildingBlockSelected(index);
      }

      void OnZoneSelected(int index)
      {
        ZoneSelected(index);
      }

      /// <summary>
      ///   Releases unmanaged resources.
      /// </summary>
      public void Dispose()
      {
        // The host owns the shared native module, so only this reference is dropped.
        if (m_skModule == null) return;
        m_skModule = null;
      }
    }

    /// <summary>
    ///   Defines methods for creating new building geometry within SyraTix.
    /// </summary>
    public class Factory : IDisposable
    {
      SKETCHLib.Sketch m_skModule;

      internal void Initialise(SKETCHLib.Sketch skModule)
      {
        m_skModule = skModule;
      }

      /// <summary>
      ///   Creates a building at the current location.
      /// </summary>
      public bool CreateNewBuilding()
      {
        return m_skModule.CreateNewBuilding() >= 0;
      }

      /// <summary>
      ///   Creates a building from a bookmark.
      /// </summary>
      /// <param name="buildingIdx">The building index.</param>
      /// <param name="bookmarkIdx">The bookmark index.</param>
      public bool CreateBuildingFromBookmark(int buildingIdx, int bookmarkIdx)
      {
        return m_skModule.CreateBuildingFromBookmark(buildingIdx, bookmarkIdx) != 0;
      }

      /// <summary>
      ///   Creates an external perimeter.
      /// </summary>
      /// <param name="points">
      ///   A list of all points defining the new external perimeter. Points are to defined in global, in metres
      /// </param>
      public bool CreateExternalPerimeter(IEnumerable<Point3d> points)
      {
        Param.ThrowIfNull(points);
        // The points are converted to a native point list before the call; a null sequence throws
        // first.
        SketchDPointList pointList = Convert.ToSketchPointList(points);
        return (m_skModule.CreateExternalPerimeter(pointList) != 0);
      }

      /// <summary>
      ///   Create an internal perimeter.
      /// </summary>
      /// <remarks>
      ///   Points specified will generate internal partitions. These partitions will become block outlines.
      /// </remarks>
      /// <param name="points">
      ///   A list of all points defining the new external perimeter. Points are to defined in global, in metres
      /// </param>
      public bool CreateInternalPartitions(IEnumerable<Point3d> points)
      {
        Param.ThrowIfNull(points);
        // The same conversion as for the external perimeter.
        SketchDPointList pointList = Convert.ToSketchPointList(points);
        return (m_skModule.CreateInternalPartitions(pointList) != 0);
      }

      /// <summary>
      ///   Creates a shading surface list.
      /// </summary>
      public void CreateShadingSurfaceList(bool includeSiteObstructions, bool includeInternalPartitions)
      {
        // The native call takes short flags rather than bools.
        short obstructions = Convert.ToShort(includeSiteObstructions);
        short partitions = Convert.ToShort(includeInternalPartitions);
        m_skModule.CreateShadingSurfaceList(obstructions, partitions);
      }

      /// <summary>
      /// Creates a string map file.
      /// </summary>
      public bool CreateStringMapFile(string path)
      {
        Param.ThrowIfNullOrEmpty(path);
        return m_skModule.CreateStringMapFile(path) != 0;
      }

      /// <summary>
      ///   Releases all unmanaged resources.
      /// </summary>
      public void Dispose()
      {
        // The host owns the shared native module, so only this reference is dropped.
        if (m_skModule == null) return;
        m_skModule = null;
      }
    }

    /// <summary>
    ///   Provides methods for importing/exporting gbXML files, and access to the current
    ///   gbXML file.
    /// </summary>
    public class GbXmlFileOps : IDisposable
    {
      SKETCHLib.Sketch m_skModule;

      internal void Initialise(SKETCHLib.Sketch skModule)
      {
        m_skModule = skModule;
      }

      /// <summary>
      ///   Gets the current gbXML file.
      /// </summary>
      public GbXmlFile Current
      {
        get
        {
          // Null when no gbXML file is present.
          SketchDGBXMLFile obj = m_skModule.GetGBXMLFile();
          return obj == null ? null : new GbXmlFile(obj);
        }
      }

      /// <summary>
      ///   Exports the gbXML.
      /// </summary>
      /// <param name="path">File to be exported.</param>
      /// <returns>True if successful.</returns>
      public bool Export(string path)
      {
        Param.ThrowIfNullOrEmpty(path);
        return m_skModule.ExportGBXMLFile(path) != 0;
      }

      /// <summary>
      ///   Releases all unmanaged resources.
      /// </summary>
      public void Dispose()
      {
        // The host owns the shared native module, so only this reference is dropped.
        if (m_skModule == null) return;
        m_skModule = null;
      }
    }

    /// <summary>
    ///   Defines methods for working with HVAC systems.
    /// </summary>
    public class HvacOps : IDisposable
    {
      SKETCHLib.Sketch m_skModule;

      /// <summary>
      ///   Gets the current HVAC object type.
      /// </summary>
      public HvacObjectType CurrentObjectType
      {
        get
        {
          string hvacObjType = m_skModule.GetCurrentHVACObjectType();
          // The native layer reports the HVAC object type as a numeric string. int.Parse throws on
          // a null or non-numeric string, and the parsed number is cast to the enum without a
          // range check.
          return (HvacObjectType) int.Parse(hvacObjType);
        }
      }

      /// <summary>
      ///   Gets the index of the current HVAC zone.
      /// </summary>
      public int CurrentHvacZoneIndex
      {
        get { return m_skModule.GetCurrentHVACZoneIndex(); }
      }

      /// <summary>
      ///   Gets the index of the current HVAC zone component.
      /// </summary>
      public int CurrentHvacZoneComponentIndex
      {
        get { return m_skModule.GetCurrentHVZoneComponentIndex(); }
      }

      /// <summary>
      ///   Gets the index of the current HVAC zone group.
      /// </summary>
      public int CurrentHvacZoneGroupIndex
      {
        get { return m_skModule.GetCurrentHVZoneGroupIndex(); }
      }

      /// <summary>
      ///   Gets the index of the current HVAC loop.
      /// </summary>
      public int CurrentHvacLoopIndex
      {
        get { return m_skModule.GetCurrentLoopIndex(); }
      }

      /// <summary>
      /// Gets the index of the current HVAC subloop component.
      /// </summary>
      public int CurrentHvacSubLoopComponentIndex
      {
        get { return m_skModule.GetCurrentSubLoopComponentIndex(); }
      }

      /// <summary>
      ///   Gets the index of the current HVAC subloop.
      /// </summary>
      public int CurrentHvacSubLoopIndex
      {
        get { return m_skModule.GetCurrentSubLoopIndex(); }
      }

      /// <summary>
      /// Gets the index of the current HVAC subloop sub component.
      /// </summary>
      public int CurrentHvacSubLoopSubComponentIndex
      {
        get { return m_skModule.GetCurrentSubLoopSubCompIndex(); }
      }

      /// <summary>
      /// Gets the index of the current HVAC zone sub component.
      /// </summary>
      public int CurrentZoneSubComponentIndex
      {
        get { return m_skModule.GetCurrentZoneSubComponentIndex(); }
      }

      /// <summary>
      /// Gets the current HVAC indices.
      /// </summary>
      public HvacIndices CurrentIndices
      {
        get
        {
          // Each index is read separately from the native module.
          return new HvacIndices
            {
              LoopIndex = CurrentHvacLoopIndex,
              SubLoopComponentIndex = CurrentHvacSubLoopComponentIndex,
              SubLoopIndex = CurrentHvacSubLoopIndex,
              SubLoopSubComponentIndex = CurrentHvacSubLoopSubComponentIndex,
              ZoneSubComponentIndex = CurrentZoneSubComponentIndex,
              ZoneComponentIndex = CurrentHvacZoneComponentIndex,
              ZoneGroupIndex = CurrentHvacZoneGroupIndex,
              ZoneIndex = CurrentHvacZoneIndex
            };
        }
      }

      /// <summary>
      ///   Sets the HVAC data path.
      /// </summary>
      public string DataPath
      {
        set
        {
          Param.ThrowIfNullOrEmpty(value);

          // No existence check is made here; only a zero native return raises an error.
          if (m_skModule.SetHVACDataPath(value) == 0)
            throw new EnvironmentException("Failed to set HVAC data path");
        }
      }

      /// <summary>
      ///   Sets the HVAC image path.
      /// </summary>
      public string ImagePath
      {
        set
        {
          Param.ThrowIfNullOrEmpty(value);
          if (m_skModule.SetHVACImagePath(value) == 0)
            throw new EnvironmentException("Failed to set HVAC image path");
        }
      }

      internal void Initialise(SKETCHLib.Sketch skModule)
      {
        m_skModule = skModule;
      }

      /// <summary>
      ///   Imports an HVAC system from given path.
      /// </summary>
      /// <param name="path"> The path to import the HVAC system from. </param>
      /// <param name="hardLocate"> forcibly terminates the HVAC imports task if shading is determined to be not available. </param>
      public bool Import(string path, bool hardLocate)
      {
        Param.ThrowIfNullOrEmpty(path);
        // hardLocate is passed to the native layer as an int flag.
        return m_skModule.ImportHVACSystem(path, Convert.ToInt(hardLocate)) != 0;
      }

      /// <summary>
      ///   Exports an HVAC system to given path.
      /// </summary>
      /// <param name="path"> The path to export the HVAC system to. </param>
      public bool Export(string path)
      {
        Param.ThrowIfNullOrEmpty(path);
        return m_skModule.ExportHVACSystem(path) != 0;
      }

      /// <summary>
      ///   Destroys the HVAC system.
      /// </summary>
      public bool Destroy()
      {
        return m_skModule.DestroyHVACSystem() != 0;
      }

      /// <summary>
      ///   Determines whether an HVAC edit object currently selected.
      /// </summary>
      public bool IsValidEditObjectSelected()
      {
        return m_skModule.IsValidHVACEditObjectSelected() != 0;
      }

      /// <summary>
      ///   Go to given HVAC level and selects the required objects.
      /// </summary>
      public bool GotoSystemObject(HvacObjectType type, DecompositionLevel level, ModelIndices modelIndices,
                                         HvacIndices hvacIndices)
      {
        // Only the building index comes from the model indices; the rest come from the HVAC
        // indices. Positions must match the native parameter order.
        return m_skModule.GoToHVACSystemObject(
          HvacObjectHelp.HvacObjectTypeToString(type),
          DecompositionLevelHelp.DecompositionLevelToString(level),
          modelIndices.BuildingIndex, 
          hvacIndices.LoopIndex, 
          hvacIndices.ZoneGroupIndex,
          hvacIndices.ZoneIndex, 
          hvacIndices.SubLoopIndex,
          hvacIndices.ZoneComponentIndex,
          hvacIndices.SubLoopComponentIndex) != 0;
      }

      /// <summary>
      /// Updates HVAC settings to database.
      /// </summary>
      public void UpdateSettings()
      {
        m_skModule.UpdateHVACSettings();
      }

      /// <summary>
      ///   Releases unmanaged resources.
      /// </summary>
      public void Dispose()
      {
        // The host owns the shared native module, so only this reference is dropped.
        if (m_skModule == null) return;
        m_skModule = null;
      }
    }

    /// <summary>
    ///   Defines methods for working with models in SyraTix.
    /// </summary>
    public class ModelOps : IDisposable
    {
      SKETCHLib.Sketch m_skModule;

      internal void Initialise(SKETCHLib.Sketch skModule)
      {
        m_skModule = skModule;
      }

      /// <summary>
      ///   Merges model data from given project to the current building openings.
      /// </summary>
      public bool MergeModelData(string path)
      {
        Param.ThrowIfNullOrEmpty(path);

        // Missing files throw before the native merge is attempted.
        if (!File.Exists(path))
          throw new FileNotFoundException();

        return m_skModule.MergeModelData(path) != 0;
      }

      /// <summary>
      ///   Determines whether the geometry of the current Building block contains an open manifold.
      /// </summary>
      public bool ContainsOpenManifold()
      {
        return m_skModule.ModelContainsOpenManifold() != 0;
      }

      /// <summary>
      ///   Updates the mode settings.
      /// </summary>
      public void UpdateSettings()
      {
        m_skModule.UpdateModelSettings();
      }

      public void Dispose()
      {
        // The host owns the shared native module, so only this reference is dropped.
        if (m_skModule == null) return;
        m_skModule = null;
      }
    }

    /// <summary>
    ///   Defines methods for working with the SyraTix renderer.
    /// </summary>
    public class RendererOps : IDisposable
    {
      SKETCHLib.Sketch m_skModule;

      /// <summary>
      ///   Internal - set up bitmap before calling decompositon level change.
      /// </summary>
      public string BackgroundImage
      {
        set
        {
          Param.ThrowIfNullOrEmpty(value);

          // The image file must exist. Its path is passed as the exception message so the caller
          // can see which file was missing.
          if (!File.Exists(value))
            throw new FileNotFoundException(value);
          if (m_skModule.SetBackgroundImagePath(value) == 0)
            throw new EnvironmentException("Failed to set background image");
        }
      }

      /// <summary>
      ///   Sets the view rotation type.
      /// </summary>
      public ViewRotationType ViewRotation
      {
        // Narrowed to short for the native call.
        set { m_skModule.SetViewRotation((short) value); }
      }

      /// <summary>
      /// Gets OpenGL information.
      /// </summary>
      public OpenGlInfo OpenGlInfo
      {
        get
        {
          // Null when the native layer returns no OpenGL info.
          SketchDOpenGLInfo info = m_skModule.GetOpenGLInfo();
          return info == null ? null : new OpenGlInfo(info);
        }
      }

      /// <summary>
      /// Sets the perimeter draw mode.
      /// </summary>
      public PerimeterShape PerimeterDrawMode
      {
        // Narrowed to short for the native call.
        set { m_skModule.SetPerimeterDrawMode((short) value); }
      }

      internal void Initialise(SKETCHLib.Sketch skModule)
      {
        m_skModule = skModule;
      }

      /// <summary>
      ///   Initialises OpenGL.
      /// </summary>
      public bool InitialiseOpenGl()
      {
        return m_skModule.InitialiseOpenGL() != 0;
      }

      /// <summary>
      /// Fits the building to the current view.
      /// </summary>
      public void FitWindow()
      {
        m_skModule.FitWindow();
      }

      /// <summary>
      /// Rotates the current view by the given angle.
      /// </summary>
      public void OrbitView(double angleDegrees)
      {
        m_skModule.OrbitView(angleDegrees);
      }

      /// <summary>
      /// Refreshes the current view.
      /// </summary>
      public void RefreshView()
      {
        m_skModule.RefreshView();
      }

      /// <summary>
      /// Recalculates shadowing for the given azimuth and altitude of the sun.
      /// </summary>
      public void DoShadingCalculations(double azimuth, double altitude)
      {
        m_skModule.DoShadingCalculations(azimuth, altitude);
      }

      /// <summary>
      /// Enables the watermark.
      /// </summary>
      public void EnableWatermark(bool value)
      {
        m_skModule.SetWatermark(Convert.ToShort(value));
      }

      /// <summary>
      /// Sets the watermark.
      /// </summary>
      /// <param name="text">The text to set the watermark to.</param>
      public void SetWatermark(string text)
      {
        Param.ThrowIfNullOrEmpty(text);
        m_skModule.SetWatermarkText(text);
      }

      /// <summary>
      /// If objects on the active plane are selected and ‘escape’ is pressed,
      /// switches display to surface normal view.
      /// </summary>
      public void SwitchToSurfaceNormalView()
      {
        m_skModule.SwitchToSurfaceNormalView();
      }

      /// <summary>
      ///   Updates the render settings.
      /// </summary>
      public void UpdateSettings()
      {
        m_skModule.UpdateRenderSettings();
      }

      /// <summary>
      /// Called when shadow volumes are displayed and the block geometry has been transformed.
      /// Force an update.
      /// </summary>
      public void UpdateShadowVolumes()
      {
        m_skModule.UpdateShadowVolumes();
      }

      /// <summary>
      /// Sets the texture path.
      /// </summary>
      /// <param name="path">New texture path.</param>
      public bool SetTexturePath(string path)
      {
        Param.ThrowIfNullOrEmpty(path);
        return m_skModule.SetTexturePath(path) != 0;
      }

      /// <summary>
      ///   Releases unmanaged resources.
      /// </summary>
      public void Dispose()
      {
        // The host owns the shared native module, so only this reference is dropped.
        if (m_skModule == null) return;
        m_skModule = null;
      }
    }

    /// <summary>
    /// Defines properties and operations for performing Computational Fluid Dynamic analysis.
    /// </summary>
    public class CfdOps : IDisposable
    {
      SKETCHLib.Sketch m_skModule;

      #region Events

      /// <summary>
      /// Raised when a run has completed.
      /// </summary>
      public event Action RunCompleted = () => {};

      /// <summary>
      /// Raised when a grid region is selected.
      /// </summary>
      public event Action GridRegionSelected = () => {};

      /// <summary>
      /// Raised when a monitor cell is selected.
      /// </summary>
      public event Action MonitorCellSelected = () => {};

      /// <summary>
      /// RAised when comfort calculations have completed.
      /// </summary>
      public event Action ComfortCalculationCompleted = () => {};

      /// <summary>
      /// Raised when Loacal Mean Age calculations have completed.
      /// </summary>
      public event Action LmaCalculationCompleted = () => {};

      #endregion

      /// <summary>
      /// Raised when memory requirement calculations have completed.
      /// </summary>
      public event Action<CfdGridStatistics> MemoryRequirements = statistics => {};

      /// <summary>
      /// Raised on solver iteration.
      /// </summary>
      public event Action<CfdResiduals> Risiduals = residuals => {};

      /// <summary>
      /// Raised on log entry.
      /// </summary>
      public event Action<string> Log = log => {};

      /// <summary>
      /// Raised when a secondary calculation logs an entry.
      /// </summary>
      public event Action<string> AuxCalculationLog = log => {};

      /// <summary>
      /// Raised when meshing has started.
      /// </summary>
      public event Action MeshingStarted = () => {};

      /// <summary>
      /// Raised when meshing has progressed.
      /// </summary>
      public event Action<int> MeshingProgress = progress => {};

      /// <summary>
      /// Raised when meshing has ended.
      /// </summary>
      public event Action<int> MeshingCompleted = progress => {};

      /// <summary>
      /// Raised when a mesh slice is selected.
      /// </summary>
      public event Action MeshSliceSelected = () => {};

      void OnLmaCalculationCompleted()
      {
        LmaCalculationCompleted();
      }

      void OnComfortCalculationCompleted()
      {
        ComfortCalculationCompleted();
      }

      void OnMonitorCellSelected()
      {
        MonitorCellSelected();
      }

      void OnGridRegionSelected()
      {
        GridRegionSelected();
      }

      void OnRunCompleted()
      {
        RunCompleted();
      }

      void OnMemoryRequirements(int numberOfXCells, int numberOfYCells, int numberOfZCells,
                                    int memoryRequired, int availablePhysicalMemory, double maximumAspectRatio) {
        // Native integer counts are packed into one statistics object for subscribers.
        MemoryRequirements(
          new CfdGridStatistics
            {
              CellsInX = numberOfXCells,
              CellsInY = numberOfYCells,
              CellsInZ = numberOfZCells,
              RequiredMemory = memoryRequired,
              AvailableMemory = availablePhysicalMemory,
              MaximumAspectRatio = maximumAspectRatio,
            });
      }

      void OnResiduals(int iterationCount, double UComponentResidual, double VComponentResidual, double WComponentResidual,
                             double TemperatureResidual, double TurbulenceKEResidual, double TurbulenceDissResidual, double MassResidual) {
        // One residuals object is built per solver iteration callback.
        Risiduals(
          new CfdResiduals
            {
              IterationCount = iterationCount,
              UComponent = UComponentResidual,
              VComponent = VComponentResidual,
              WComponent = WComponentResidual,
              Temperature = TemperatureResidual,
              TurbulenceKe = TurbulenceKEResidual,
              TurbulenceDiss = TurbulenceDissResidual,
              Mass = MassResidual,
            });
      }

      /// <summary>
      /// The string arrives by ref but is handed to subscribers by value, so they cannot change
      /// what the native side sees.
      /// </summary>
      void OnLog(ref string log)
      {
        Log(log);
      }

      /// <summary>
      /// The completion event carries the native error code instead of a progress value.
      /// </summary>
      void OnMeshingCompleted(int errorCode)
      {
        MeshingCompleted(errorCode);
      }

      void OnMeshingProgress(int progress)
      {
        MeshingProgress(progress);
      }

      void OnMeshingStarted()
      {
        MeshingStarted();
      }

      void OnMeshSliceSelected()
      {
        MeshSliceSelected();
      }

      /// <summary>
      /// As in OnLog, subscribers receive the string by value.
      /// </summary>
      void OnAuxCalculationLog(ref string log)
      {
        AuxCalculationLog(log);
      }

      internal void Initialise(SKETCHLib.Sketch skModule)
      {
        m_skModule = skModule;
        // Each handler listens to the host's event of the same name.
        m_skModule.LmaCalculationCompleted += OnLmaCalculationCompleted;
        m_skModule.ComfortCalculationCompleted += OnComfortCalculationCompleted;
        m_skModule.MonitorCellSelected += OnMonitorCellSelected;
        m_skModule.GridRegionSelected += OnGridRegionSelected;
        m_skModule.RunCompleted += OnRunCompleted;
        m_skModule.MemoryRequirements += OnMemoryRequirements;
        m_skModule.Residuals += OnResiduals;
        m_skModule.Log += OnLog;
        m_skModule.MeshingCompleted += OnMeshingCompleted;
        m_skModule.MeshingProgress += OnMeshingProgress;
        m_skModule.MeshingStarted += OnMeshingStarted;
        m_skModule.MeshSliceSelected += OnMeshSliceSelected;
        m_skModule.AuxCalculationLog += OnAuxCalculationLog;
      }

      /// <summary>
      /// Gets the log entries collection.
      /// </summary>
      public CfdLogEntries LogEntries
      {
        get
        {
          // Each read constructs a new collection over the native module.
          return new CfdLogEntries(m_skModule);
        }
      }

      /// <summary>
      /// Gets the monitor cell names collection.
      /// </summary>
      public CfdMonitorCellNames MonitorCellNames
      {
        get
        {
          return new CfdMonitorCellNames(m_skModule);
        }
      }

      /// <summary>
      /// Gets the ACE regions collection.
      /// </summary>
      public CfdAceRegions AceRegions
      {
        get
        {
          return new CfdAceRegions(m_skModule);
        }
      }

      /// <summary>
      /// Gets the recognised CFD file extensions.
      /// </summary>
      /// <remarks> Currently only used by SyraTix to be able to import.bcfdk files. </remarks>
      public IEnumerable<string> BcdfkFileExtensions
      {
        get
        {
          var extensionsString = m_skModule.GetBCFDKFileExtensions();
          // A null or empty string yields an empty sequence. Otherwise the string is split on
          // commas without trimming, so "a,b" gives "a" and "b", and "a, b" keeps the leading
          // space in " b".
          return extensionsString.IsNullOrEmpty() 
            ? new string[]{} : extensionsString.Split(',');
        }
      }

      /// <summary>
      /// Gets the status of the current CFD simulation.
      /// </summary>
      public CfdStatus Status
      {
        get
        {
          // Null when the native layer returns no status object.
          SketchDCFDStatus status = m_skModule.GetCFDStatusObject();
          return status == null ? null : new CfdStatus(status);
        }
      }

      /// <summary>
      /// Gets the CFD grid statistics for the current case.
      /// </summary>
      public CfdGridStatistics GridStatistics
      {
        get
        {
          double cellsInX = 0;
          double cellsInY = 0;
          double cellsInZ = 0;
          double requiredMemory = 0;
          double availableMemory = 0;
          double maximumAspectRatio = 0;

          var retval = m_skModule.GetCFDGridStatistics(ref cellsInX, ref cellsInY, ref cellsInZ,
                                                       ref requiredMemory, ref availableMemory, ref maximumAspectRatio);
          // A zero native return means no statistics are available, and the caller gets null.
          if (retval != 0)
          {
            return new CfdGridStatistics
              {
                CellsInX = cellsInX,
                CellsInY = cellsInY,
                CellsInZ = cellsInZ,
                RequiredMemory = requiredMemory,
                AvailableMemory = availableMemory,
                MaximumAspectRatio = maximumAspectRatio
              };
          }
          return null;
        }
      }

      /// <summary>
      /// Gets the inflow.
      /// </summary>
      public double Inflow
      {
        get
        {
          // Flow balance returns both values, but only inflow is kept here. A failed native call
          // reports 0, which cannot be told apart from a real zero inflow.
          double dummyOutflow = 0;
          double inflow = 0;
          var ret = m_skModule.GetCFDFlowBalance(ref inflow, ref dummyOutflow);
          return ret != 0 ? inflow : 0;
        }
      }

      /// <summary>
      /// Gets the outflow.
      /// </summary>
      public double Outflow
      {
        get
        {
          // Same native call as Inflow, keeping only outflow. A failure also reads as 0.
          double dummyInflow = 0;
          double outflow = 0;
          var ret = m_skModule.GetCFDFlowBalance(ref dummyInflow, ref outflow);
          return ret != 0 ? outflow : 0;
        }
      }

      /// <summary>
      /// Gets the recommended number of cores for meshing.
      /// </summary>
      public int RecommendedCoresForMeshing
      {
        get { return m_skModule.GetBCFDKRecommendedNumberOfCoresForMeshing(); }
      }

      /// <summary>
      /// Gets the recommended number of cores for simulation.
      /// </summary>
      public int RecommendedCoresForSimulation
      {
        get { return m_skModule.GetBCFDKRecommendedNumberOfCoresForSimulation(); }
      }

      /// <summary>
      /// Gets a value indicating whether a mesh has been created.
      /// </summary>
      public bool IsMeshCreated
      {
        get { return m_skModule.CFDMeshCreated() != 0; }
      }

      /// <summary>
      /// Gets a value indicating whether the BCFDK interface is available in order to
      /// perform enhanced CFD analysis.
      /// </summary>
      public bool IsBcdfkInterfaceAvailable
      {
        get { return m_skModule.IsBCFDKInterfaceAvailable() != 0; }
      }

      /// <summary>
      /// Reinitialises the CFD computation engine.
      /// </summary>
      public void Reinitialise()
      {
        m_skModule.ReInitialiseCFD();
      }

      /// <summary>
      /// Sets the path to a BCFDK file.
      /// </summary>
      /// <param name="path">A path to BCFDK file.</param>
      public bool SetProjectPath(string path)
      {
        Param.ThrowIfNullOrEmpty(path);
        // Success here is only a native return of exactly -1. Any other nonzero value, including
        // 1, counts as failure, unlike the "!= 0" checks used elsewhere in this class.
        return (m_skModule.SetCFDProjectPath(path) == -1);
      }

      /// <summary>
      /// Performs actions to initialise creating a new CFD project.
      /// </summary>
      public bool CreateNewProject()
      {
        // Success is a native return of exactly -1; any other value yields false.
        return (m_skModule.NewCFDProject() == -1);
      }

      /// <summary>
      /// Performs actions to initialise saving the CFD display status.
      /// </summary>
      public bool SaveDisplay()
      {
        // Success is a native return of exactly -1; any other value yields false.
        return (m_skModule.SaveCFDDisplay() == -1);
      }

      /// <summary>
      /// Updates CFD display options.
      /// </summary>
      public bool UpdateDisplayOptions()
      {
        // This call uses "!= 0" rather than "== -1", so any nonzero native return counts as
        // success.
        return m_skModule.UpdateCFDDisplayOptions() != 0;
      }

      /// <summary>
      /// Starts meshing.
      /// </summary>
      public bool CreateMesh()
      {
        // Success is a native return of exactly -1; any other value yields false.
        return (m_skModule.StartCFDMesh() == -1);
      }

      /// <summary>
      /// Cancels mesh creation.
      /// </summary>
      public bool CancelMeshCreation()
      {
        // Success is a native return of exactly -1; any other value yields false.
        return (m_skModule.AbortCFDMesh() == -1);
      }

      /// <summary>
      /// Starts the BCFDK solver.
      /// </summary>
      public bool StartSimulation()
      {
        // Success is a native return of exactly -1; any other value yields false.
        return (m_skModule.StartCFDRun() == -1);
      }

      /// <summary>
      /// Pauses the simulation.
      /// </summary>
      public void PauseSimulation()
      {
        m_skModule.PauseCFDRun();
      }

      /// <summary>
      /// Cancels the simulation.
      /// </summary>
      public void CancelSimulation()
      {
        m_skModule.CancelCFDRun();
      }

      /// <summary>
      /// Calculates the comfort data.
      /// </summary>
      public bool CalculateComfortData()
      {
        return m_skModule.CalculateCFDComfortData() != 0;
      }

      /// <summary>
      /// Cancels comfort calculations.
      /// </summary>
      public void CancelComfortCalculation()
      {
        m_skModule.CancelCFDComfortCalc();
      }

      /// <summary>
      /// Resets the convergence.
      /// </summary>
      public void ResetConvergence()
      {
        m_skModule.ResetCFDConvergence();
      }

      /// <summary>
      /// Starts the local mean age calculation.
      /// </summary>
      public void StartLmaCalculation()
      {
        m_skModule.StartCFDLMACalc();
      }

      /// <summary>
      /// Cancels the local mean age calculation.
      /// </summary>
      public void CancelLmaCalculation()
      {
        m_skModule.CancelCFDLMACalc();
      }

      /// <summary>
      /// Updates the simulation data.
      /// </summary>
      public void UpdateSimulationData()
      {
        m_skModule.UpdateCFDSimulationData();
      }

      /// <summary>
      /// Updates SyraTix CFD settings record with current settings.
      /// </summary>
      public void UpdateSettings()
      {
        m_skModule.UpdateCFDSettings();
      }

      /// <summary>
      /// Creates particle streamlines in the current results set.
      /// </summary>
      public void CreateStreamlines()
      {
        m_skModule.CreateBCFDKStreamlines();
      }

      /// <summary>
      /// Removes all isosurface contours in the current results set.
      /// </summary>
      public void RemoveIsoSurfaceContours()
      {
        m_skModule.RemoveBCFDKIsosurfaceContours();
      }

      /// <summary>
      /// Removes all particle streamlines in the current results set.
      /// </summary>
      public void RemoveStreamlines()
      {
        m_skModule.RemoveBCFDKStreamlines();
      }

      /// <summary>
      /// Removes all streamline see points in the current results set.
      /// </summary>
      public void RemoveStreamlineSeedPoints()
      {
        m_skModule.RemoveBCFDKStreamlineSeedPoints();
      }

      /// <summary>
      /// Regenerates the CFD grid mesh.
      /// </summary>
      /// <remarks>
      /// To be called after changing the grid region.
      /// </remarks>
      public bool RegenerateGrid()
      {
        return m_skModule.ReGenerateCFDGrid() != 0;
      }

      /// <summary>
      /// Gets the current CFD grid parameters and shows the CFD region settings form.
      /// </summary>
      /// <remarks>
      /// Due to events triggered after GetCFDGridStatistics is called, this
      /// function MUST be called AFTER GetCFDGridStatistics.
      /// </remarks>
      public bool UpdateGridRegion()
      {
        // Per the remarks, this must follow a GetCFDGridStatistics call because of the events that
        // call raises.
        return m_skModule.UpdateCFDGridRegion() != 0;
      }

      /// <summary>
      /// Gets the current CFD monitor cell name and 3D bounding box and shows the CFD monitor cell settings form.
      /// </summary>
      /// <remarks>
      /// To be called after changing the CFD monitor cell region.
      /// </remarks>
      public bool UpdateMonitorCell()
      {
        return m_skModule.UpdateCFDMonitorCell() != 0;
      }

      /// <summary>
      /// Call after monitor cell or results changed/enabled, to ensure correct reporting.
      /// </summary>
      /// <remarks>
      /// Re-gets results from BCFDK. (BCFDK does not keep results in the SyraTix data store.
      /// It is up to SyraTix to do this afet each run/results page change.)
      /// </remarks>
      public bool ReloadResults()
      {
        return m_skModule.ReLoadCFDResults() != 0;
      }

      /// <summary>
      /// Exports the CFD results slice output tabular data to the specified delimited file.
      /// </summary>
      /// <remarks>
      /// The CSV or tabbed file for all CFD slices on the results file currently selected.
      /// </remarks>
      /// <param name="path">Path to the csv or delimited file.</param>
      public bool ExportSliceData(string path)
      {
        Param.ThrowIfNullOrEmpty(path);
        return m_skModule.ExportCFDSliceData(path) != 0;
      }

      /// <summary>
      /// Removes the ACE region.
      /// </summary>
      /// <param name="index">The index of the region to remove.</param>
      public bool RemoveAceRegion(int index)
      {
        return m_skModule.RemoveCFDACERegion(index) != 0;
      }

      /// <summary>
      /// Sets the data of the given ACE region.
      /// </summary>
      /// <param name="index">The index of the region.</param>
      /// <param name="bounds">New bounds.</param>
      public bool SetAceRegion(int index, BoundingBox3d bounds)
      {
        // The region is passed as its minimum corner plus its extents on each axis, not as two
        // corner points.
        return m_skModule.EditCFDACERegion(index, bounds.MinPoint.X, bounds.MinPoint.Y, bounds.MinPoint.Z,
                                           bounds.ExtentX, bounds.ExtentY, bounds.ExtentZ) != 0;
      }

      /// <summary>
      /// Adds an ACE region.
      /// </summary>
      /// <param name="bounds">The bounds of the new region.</param>
      public bool AddAceRegion(BoundingBox3d bounds)
      {
        // Minimum corner plus extents, in the same order as in SetAceRegion.
        return m_skModule.AddCFDACERegion(bounds.MinPoint.X, bounds.MinPoint.Y, bounds.MinPoint.Z,
                                          bounds.ExtentX, bounds.ExtentY, bounds.ExtentZ) != 0;
      }

      /// <summary>
      /// Selects the given ACE region.
      /// </summary>
      /// <param name="index">The index of the region to select.</param>
      public bool SelectAceRegion(int index)
      {
        return m_skModule.SelectCFDACERegion(index) != 0;
      }

      /// <summary>
      /// Adds a surface boundary condition for each surface in the current case.
      /// </summary>
      public bool GenerateBoundaryConditions()
      {
        // Success is a native return of exactly -1; any other value yields false.
        return (m_skModule.GenerateCFDBoundaryConditions() == -1);
      }

      /// <summary>
      /// Removes all slices from the CFD display.
      /// </summary>
      public bool RemoveAllSlicesFromDisplay()
      {
        // Success is a native return of exactly -1; any other value yields false.
        return (m_skModule.RemoveAllSlicesFromCFDDisplay() == -1);
      }

      /// <summary>
      /// Resets CFD display attributes.
      /// </summary>
      public bool ResetDisplayAttributes()
      {
        // Success is a native return of exactly -1; any other value yields false.
        return (m_skModule.ResetCFDDisplayAttributes() == -1);
      }

      /// <summary>
      /// Calls BCFDK save data and project method but without generating a report etc.
      /// </summary>
      public bool SaveBcfdkProject()
      {
        // Success is a native return of exactly -1; any other value yields false.
        return (m_skModule.SaveBCFDKProject() == -1);
      }

      /// <summary>
      /// Gets the required variable value.
      /// </summary>
      /// <param name="variableType">Type of variable.</param>
      /// <param name="value">The variable value.</param>
      public bool TryGetWeightedMeanValue(CfdVariableType variableType, out double value)
      {
        // The out parameter must be assigned before it is passed by ref. On failure the caller
        // therefore sees 0.
        value = 0;
        return m_skModule.GetCFDWeightedMeanValue((int) variableType, ref value) != 0;
      }

      /// <summary>
      /// Gets the monitor cell entries.
      /// </summary>
      public CfdMonitorCellEntries GetMonitorCellEntries(int cellIndex)
      {
        // A new entries collection is built per call for the given cell index.
        return new CfdMonitorCellEntries(m_skModule, cellIndex);
      }

      public void Dispose()
      {
        // The host owns the shared native module, so only this reference is dropped.
        if (m_skModule == null) return;
        m_skModule = null;
      }
    }

    #endregion
  }
}
