/*
 * Defines the enumerations the API uses to classify model objects, surfaces, polygons, views, CFD
 * variables and HVAC components and loops. Every member has an explicit value, so the integer
 * behind each name stays fixed even if members are reordered. Zone, for one, turns an integer from
 * the sketch layer straight into InnerSurfaceMode by a cast. Values run without gaps from zero,
 * except in DecompositionLevel and PolygonType, which are described below.
 */
namespace DB.Api
{
	public enum AdjacencyCondition
	{
		NotAdjacentToGround = 0,
		AdjacentToGround = 1,
		PartiallyAdjacentToGround = 2,
		Adiabatic = 3,
		AdjacentToSpecifiedCondition = 4
	}

	/// <summary>
	/// Has the same five names and values as ViewType, so a round trip through int keeps the name:
	/// (ViewType)(int)ApplicationMode.Cfd is ViewType.Cfd.
	/// </summary>
	public enum ApplicationMode
	{
		BuildingModeller = 0,
		Visualisation = 1,
		Cfd = 2,
		HvacSystemModeller = 3,
		DataAnalysis = 4
	}

	/// <summary>
	/// These are plain values, not bit flags, so combining members with OR does not give the
	/// matching combined name: ComponentBlock | OutlineBlock is 1 | 2 = 3, which is
	/// BuildingAndOutlineBlock, not ComponentAndOutlineBlock.
	/// </summary>
	public enum BooleanBlockType
	{
		BuildingBlock = 0,
		ComponentBlock = 1,
		OutlineBlock = 2,
		BuildingAndOutlineBlock = 3,
		ComponentAndOutlineBlock = 4
	}

	public enum BuildingBlockType
	{
		PlaneExtrusion = 0,
		Roof = 1,
		SlopingWalls = 2,
		Dome = 3,
		General = 4
	}

	public enum CfdVariableType
	{
		UComponent = 0,
		VComponent = 1,
		WComponent = 2,
		Temperature = 3,
		Velocity = 4,
		Pressure = 5,
		H2OMassFraction = 6,
		CO2MassFraction = 7,
		AgeOfAir = 8,
		Boundary = 9,
		Ppd = 10,
		Pmv = 11,
		MeanRadiantTemperature = 12,
		OperativeTemperature = 13
	}

	/// <summary>
	/// Runs without gaps from 0 to 50, so a lookup table indexed by the integer value needs 51
	/// entries.
	/// </summary>
	public enum ColouredObject
	{
		Default = 0,
		Background = 1,
		Highlight = 2,
		Inactive = 3,
		FloorSlab = 4,
		BuildingBlock = 5,
		InternalPartition = 6,
		Zone = 7,
		ZoneSurface = 8,
		XAxis = 9,
		YAxis = 10,
		ZAxis = 11,
		LightSensor = 12,
		Adiabatic = 13,
		AdjacentToGround = 14,
		DimensionLine = 15,
		DimensionText = 16,
		Protractor = 17,
		NorthMarker = 18,
		ConstructionLine = 19,
		ObjectTranslationGuide = 20,
		BlockOpening = 21,
		Window = 22,
		Door = 23,
		Hole = 24,
		Subsurface = 25,
		Vent = 26,
		DefaultOpenings = 27,
		Parallel = 28,
		Normal = 29,
		Angular = 30,
		DynamicSegment = 31,
		OutlineBlock = 32,
		ComponentBlock = 33,
		Assembly = 34,
		LocalXAxis = 35,
		LocalYAxis = 36,
		ZoneLabel = 37,
		Wireframe = 38,
		Ghostline = 39,
		SpecifiedCondition = 40,
		SunpathAltitudeKey = 41,
		SunpathAzimuthKey = 42,
		Sunpath = 43,
		SunpathText = 44,
		SunpathSun = 45,
		SunpathSolarRay = 46,
		SunpathAzimuth = 47,
		SunpathAltitude = 48,
		OpenManifoldBlock = 49,
		OpenManifoldBlockOpening = 50
	}

	public enum ComponentBlockType
	{
		Normal = 0,
		Ground = 1,
		Adiabatic = 2,
		SpecifiedCondition = 3,
		SolarCollector = 4,
		CfdAceBreathingZone = 5
	}

	/// <summary>
	/// The first group of levels runs from 0 to 15 and the HVAC levels start again at 1000 and run
	/// to 1008. A test such as level &gt;= HvacSystem therefore separates the two groups, but the
	/// gap means these values cannot index a dense array.
	/// </summary>
	public enum DecompositionLevel
	{
		Site = 0,
		Building = 1,
		BuildingObject = 2,
		BuildingComponentSurface = 3,
		BuildingComponentSurfaceOpening = 4,
		BuildingAssemblyComponent = 5,
		BuildingAssemblyComponentSurface = 6,
		BuildingAssemblyComponentSurfaceOpening = 7,
		BuildingBlockObject = 8,
		BuildingBlockZoneSurface = 9,
		BuildingBlockZoneSurfaceOpening = 10,
		BuildingBlockComponentSurface = 11,
		BuildingBlockComponentSurfaceOpening = 12,
		BuildingBlockAssemblyComponent = 13,
		BuildingBlockAssemblyComponentSurface = 14,
		BuildingBlockAssemblyComponentSurfaceOpening = 15,
		HvacSystem = 1000,
		HvacSystemObject = 1001,
		HvacSubLoop = 1002,
		HvacSubLoopComponent = 1003,
		HvacZone = 1004,
		HvacZoneComponent = 1005,
		HvacSubLoopSubComponent = 1006,
		HvacZoneSubComponent = 1007,
		HvacLoopComponent = 1008
	}

	/// <summary>
	/// Null is 0, so it is also the value of an ErrorCategory field that has never been assigned.
	/// </summary>
	public enum ErrorCategory
	{
		Null = 0,
		FileName = 1,
		HvacObjectName = 2,
		ModelObjectName = 3
	}

	/// <summary>
	/// Contiguous from 0 to 93, which makes 94 members. New members keep existing numbers stable
	/// only if they are added after Generator.
	/// </summary>
	public enum HvacComponentType
	{
		Chiller = 0,
		Boiler = 1,
		WaterCoolingCoil = 2,
		HeatingCoil = 3,
		SupplyFan = 4,
		ExtractFan = 5,
		SteamHumidifier = 6,
		Pump = 7,
		ZoneGroup = 8,
		AirHandlingUnit = 9,
		ZoneConvectiveWaterBaseboard = 10,
		ZoneChilledCeiling = 11,
		ZoneHeatedFloor = 12,
		ZoneUnit = 13,
		ZoneExtract = 14,
		ZoneAduLouvre = 15,
		ZoneAduDualDuctMixingBox = 16,
		ZoneAduPiuExtractGrille = 17,
		ZoneAduPiuIntakeLouvre = 18,
		ZoneFanCoilUnit = 19,
		ZoneAduDirectAir = 20,
		ZoneAduSeriesPiu = 21,
		ZoneAduParallelPiu = 22,
		ZoneAduFourpipeInduction = 23,
		ZoneAduSingleDuctCavReheat = 24,
		ZoneAduSingleDuctVavReheat = 25,
		ZoneAduSingleDuctVavReheatVsFan = 26,
		ZoneAduSingleDuctVavNoReheat = 27,
		ZoneAduDualDuctCav = 28,
		ZoneAduDualDuctVav = 29,
		Splitter = 30,
		Mixer = 31,
		ZoneSplitter = 32,
		ZoneMixer = 33,
		SubloopNode = 34,
		CoolingTower = 35,
		ChillerCondenser = 36,
		OutdoorAirMixer = 37,
		SupplyPlenum = 38,
		ReturnPlenum = 39,
		CooledBeam = 40,
		ZoneAduCooledBeam = 41,
		DxCoolingCoil = 42,
		SetpointManager = 43,
		DxHeatingCoil = 44,
		ZoneTerminalPackagedHeatPump = 45,
		ZoneConvectiveElectricBaseboard = 46,
		ZoneradiativeConvectiveWaterBaseboard = 47,
		ZoneradiativeConvectiveElectricBaseboard = 48,
		UnitaryHeatPumpAirToAir = 49,
		ZoneTerminalPackagedAirConditioner = 50,
		ElectricHeatingCoil = 51,
		UnitaryHeatCool = 52,
		ElectricReheatCoil = 53,
		WaterHeater = 54,
		WaterHeaterElement = 55,
		DomesticWaterEquipment = 56,
		DomesticWaterConnections = 57,
		UnitaryCoolingCoil = 58,
		EvaporativeCooler = 59,
		SolarCollector = 60,
		TemperingValve = 61,
		HeatPumpCooling = 62,
		HeatPumpHeating = 63,
		GroundHeatExchanger = 64,
		ZoneExhaustFan = 65,
		FluidToFluidHeatExchanger = 66,
		FluidToFluidHeatExchangerElement = 67,
		WatertoAirHeatPumpCoolingCoil = 68,
		WatertoAirHeatPumpHeatingCoil = 69,
		UnitaryHeatPumpWaterToAir = 70,
		ZoneWaterToAirHeatPump = 71,
		DistrictHeating = 72,
		DistrictCooling = 73,
		ZoneVariableRefrigerantFlowUnit = 74,
		VariableRefrigerantFlowHeatingDxCoil = 75,
		VariableRefrigerantFlowCoolingDxCoil = 76,
		VariableRefrigerantFlowAirConditioner = 77,
		WaterHeaterHeatPump = 78,
		AirToWaterHeatPumpWaterHeatingCoil = 79,
		ZoneWaterHeaterHeatPump = 80,
		FluidCooler = 81,
		ChillerHrHeatExchanger = 82,
		ZoneAduSingleDuctOutdoorAirVav = 83,
		ZoneAduDualDuctOutdoorAirVav = 84,
		AbsorptionChillerGenerator = 85,
		UnitaryHeatingCoil = 86,
		ZoneRadiantSurface = 87,
		ZoneRadiantSurfaceHeatingElement = 88,
		ZoneRadiantSurfaceCoolingElement = 89,
		ChilledWaterStorageHeatExchanger = 90,
		ChilledWaterStorage = 91,
		IceThermalsSorage = 92,
		Generator = 93
	}

	public enum HvacFanType
	{
		ConstantVolume = 0,
		VariableVolume = 1,
		OnOff = 2
	}

	public enum HvacHeatingCoilType
	{
		Water = 0,
		Electric = 1,
		Fuel = 2
	}

	/// <summary>
	/// Any sits after the four concrete loop kinds, at 4.
	/// </summary>
	public enum HvacLoopType
	{
		Air = 0,
		Plant = 1,
		Condenser = 2,
		VRF = 3,
		Any = 4
	}

	/// <summary>
	/// Ten members, 0 to 9. LoopComponent comes last, at 9, after the zone entries.
	/// </summary>
	public enum HvacObjectType
	{
		System = 0,
		Loop = 1,
		ZoneGroup = 2,
		SubLoop = 3,
		SubLoopComponent = 4,
		SubLoopSubComponent = 5,
		Zone = 6,
		ZoneComponent = 7,
		ZoneSubSomponent = 8,
		LoopComponent = 9
	}

	public enum HvacLoopTemperatureType
	{
		Fixed = 0,
		Variable = 1
	}

	public enum HvacPlantLoopType
	{
		HotWater = 0,
		ChilledWater = 1,
		DomesticHotWater = 2,
		SolarHeating = 3,
		HeatRecovery = 4,
		AuxiliaryHotWater = 5
	}

	/// <summary>
	/// Zone.InnerSurfaceMode casts a raw integer to this type. C# does not range-check enum casts,
	/// so an integer outside 0 to 3 becomes an unnamed value instead of raising an exception.
	/// </summary>
	public enum InnerSurfaceMode
	{
		Coincident = 0,
		Deflation = 1,
		Approximate = 2,
		OpenManifold = 3
	}

	public enum InternalPartitionType
	{
		Solid = 0,
		Virtual = 1
	}

	public enum ModelObjectType
	{
		Site = 0,
		Building = 1,
		BuildingBlock = 2,
		ComponentBlock = 3,
		AssemblyInstance = 4,
		Plane = 5,
		Zone = 6,
		Surface = 7,
		Opening = 8
	}

	public enum PerimeterShape
	{
		Rectangular = 0,
		General = 1,
		Circular = 2
	}

	/// <summary>
	/// Numbering starts at 1, so default(PolygonType) is 0, which matches no member. A field left
	/// unassigned therefore shows as 0, not as InternalWindowFrame.
	/// </summary>
	public enum PolygonType
	{
		InternalWindowFrame = 1,
		ExternalWindowFrame = 2,
		InternalWindowPane = 3,
		ExternalWindowPane = 4,
		InternalDoorPanel = 5,
		ExternalDoorPanel = 6,
		InternalVentPanel = 7,
		ExternalVentPanel = 8,
		InternalSubsurface = 9,
		ExternalSubsurface = 10,
		ExternalZoneSurfaceOutline = 11,
		ExternalZoneSurface = 12,
		InternalZoneSurface = 13,
		InternalZoneOpeningOutline = 14,
		BlockInterfaceSurface = 15,
		InternalRevealSrface = 16,
		ExternalRevealSurface = 17,
		LouvreComponent = 18,
		EPLouvreFace = 19,
		ZoneInternalPartitionOutline = 20
	}

	public enum ProjectMode
	{
		Site = 0,
		BuildingBookmark = 1
	}

	public enum SurfaceType
	{
		Floor = 0,
		FlatRoof = 1,
		PitchedRoof = 2,
		Wall = 3,
		Hole = 4,
		GroundAdjacentSurface = 5,
		AdiabaticSurface = 6,
		SpecifiedConditionAdjacentSurface = 7,
		InternalPartition = 8,
		ComponentBlockAdjacentSurface = 9
	}

	public enum ViewRotationType
	{
		Plan = 0,
		Left = 1,
		Right = 2,
		Back = 3,
		Front = 4,
		Axonometric = 5
	}

	/// <summary>
	/// Mirrors ApplicationMode name for name and value for value.
	/// </summary>
	public enum ViewType
	{
		BuildingModeller = 0,
		Visualisation = 1,
		Cfd = 2,
		HvacSystemModeller = 3,
		DataAnalysis = 4
	}

	/// <summary>
	/// Both this and PolyType use 0 for the plain polygon form and 1 for the triangulated form.
	/// </summary>
	public enum EPPolygonPointType
	{
		InclusivesAndExclusives = 0,
		Triangulated = 1
	}

	public enum PolyType
	{
		Polygon = 0,
		TriangulatedPolygon = 1
	}
}
