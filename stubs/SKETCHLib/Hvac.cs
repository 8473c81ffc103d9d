// Stands in for the host's SKETCHLib module, which is not rebuilt: the HVAC network as plain state
// that the host's part fills; lists of handles and names are kept as the host's strings.
using System.Collections.Generic;
using System.Linq;

namespace SKETCHLib
{
    public class SketchDHVACNetwork : SketchDObject
    {
        public List<SketchDHVACLoop> Loops = new List<SketchDHVACLoop>();
        public List<SketchDHVACZoneGroup> ZoneGroups = new List<SketchDHVACZoneGroup>();
        public SketchDHVACLoop SelectedLoop;
        public SketchDHVACZoneGroup SelectedZoneGroup;
        public string ScheduleIDList, CurveIDList, BuildingZoneList, AvailableZoneList, AvailableWaterOutletZoneList,
            AvailableSolarCollectorList;
        public bool UnrestrictedAirLoopFlow;

        /// <summary>
        /// Whether each zone of a comma-separated list is in the list of available zones.
        /// </summary>
        internal static bool AllAvailable(string zoneList, string availableZones)
        {
            var available = (availableZones ?? "").Split(',');
            return zoneList == "" || zoneList.Split(',').All(available.Contains);
        }

        public int GetNumberOfLoops() => Loops.Count;
        public SketchDHVACLoop GetLoopFromIndex(int index) => At(Loops, index);
        public int GetNumberOfZoneGroups() => ZoneGroups.Count;
        public SketchDHVACZoneGroup GetZoneGroupFromIndex(int index) => At(ZoneGroups, index);
        public SketchDHVACLoop GetSelectedLoop() => SelectedLoop;
        public SketchDHVACZoneGroup GetSelectedZoneGroup() => SelectedZoneGroup;
        public string GetScheduleIDList() => ScheduleIDList;
        public string GetCurveIDList() => CurveIDList;
        public string GetBuildingZoneList() => BuildingZoneList;
        public string GetAvailableZoneList() => AvailableZoneList;
        public string GetAvailableWaterOutletZoneList() => AvailableWaterOutletZoneList;
        public string GetAvailableSolarCollectorList() => AvailableSolarCollectorList;
        public short UnrestrictedAirLoopFlowType() => Flag(UnrestrictedAirLoopFlow);
        public void RemoveInvalidZones() => Record(nameof(RemoveInvalidZones));

        /// <summary>
        /// Deletes the loop or zone group with that handle.
        /// </summary>
        public short DeleteObjectByHandle(int handle) =>
            Flag(Loops.RemoveAll(l => l.Handle == handle) + ZoneGroups.RemoveAll(g => g.Handle == handle) > 0);
    }

    public class SketchDHVACLoop : SketchDObject, ISketchDHVACLoop
    {
        public List<SketchDHVACOperationScheme> OperationSchemes = new List<SketchDHVACOperationScheme>();
        public List<string> EditableAttributes = new List<string>();
        public SketchDHVACSubLoop DemandSubLoop, SupplySubLoop;
        public SketchDHVACComponent VRFAirConditioner;
        public string OperationEquipmentList;
        public int Type, LoopTemperatureType, PlantLoopType, Handle;
        public bool UnitarySystem, DualDuctAirLoop;

        public SketchDHVACSubLoop GetDemandSubLoop() => DemandSubLoop;
        public SketchDHVACSubLoop GetSupplySubLoop() => SupplySubLoop;
        public SketchDHVACComponent GetVRFAirConditioner() => VRFAirConditioner;
        public new int GetType() => Type;
        public int GetLoopTemperatureType() => LoopTemperatureType;
        public int GetPlantLoopType() => PlantLoopType;
        public int GetHandle() => Handle;
        public short IsUnitarySystem() => Flag(UnitarySystem);
        public short IsDualDuctAirLoop() => Flag(DualDuctAirLoop);
        public short IsEditableAttribute(string attribute) => Flag(EditableAttributes.Contains(attribute));
        public void UpdateAttributeData() => Record(nameof(UpdateAttributeData));
        public short AutoConnectLoop(int objectHandle) => Record(nameof(AutoConnectLoop), objectHandle);
        public string GetOperationEquipmentList() => OperationEquipmentList;
        public int GetNumberOfOperationSchemes() => OperationSchemes.Count;
        public SketchDHVACOperationScheme GetOperationSchemeFromIndex(int index) => At(OperationSchemes, index);

        public void SetNumberOfOperationSchemes(int numberOfSchemes) => Resize(OperationSchemes, numberOfSchemes);

        SketchDHVACOperationRange Range(int schemeIndex, int rangeIndex) => At(At(OperationSchemes, schemeIndex)?.Ranges, rangeIndex);
        public string GetOperationSchemeEquipmentList(int schemeIndex, int rangeIndex) => Range(schemeIndex, rangeIndex)?.GetEquipmentList();
        public short SetOperationSchemeEquipmentList(int schemeIndex, int rangeIndex, string equipmentList) =>
            Range(schemeIndex, rangeIndex)?.SetEquipmentList(equipmentList) ?? 0;

        object ISketchDHVACLoop.GetDemandSubLoop() => DemandSubLoop;
        object ISketchDHVACLoop.GetSupplySubLoop() => SupplySubLoop;
        object ISketchDHVACLoop.GetOperationSchemeFromIndex(int index) => GetOperationSchemeFromIndex(index);
        object ISketchDHVACLoop.GetVRFAirConditioner() => VRFAirConditioner;
    }

    public class SketchDHVACSubLoop : SketchDObject, ISketchDHVACSubLoop
    {
        public List<SketchDHVACComponent> Components = new List<SketchDHVACComponent>();
        public SketchDHVACComponent SelectedComponent;
        public SketchDHVACLoop ParentLoop;
        public int Type;

        public int GetNumberOfComponents() => Components.Count;
        public SketchDHVACComponent GetComponentFromIndex(int index) => At(Components, index);
        public SketchDHVACComponent GetSelectedComponent() => SelectedComponent;
        public SketchDHVACLoop GetParentLoop() => ParentLoop;
        public new int GetType() => Type;
        public short DeleteComponentByHandle(int handle) => Flag(Components.RemoveAll(c => c.Handle == handle) > 0);

        /// <summary>
        /// Deletes the components that connect to no loop.
        /// </summary>
        public void DeleteDisconnectedComponents() =>
            Components.RemoveAll(c => c.ConnectingAirLoop == null && c.ConnectingPlantLoop == null);

        object ISketchDHVACSubLoop.GetSelectedComponent() => SelectedComponent;
        object ISketchDHVACSubLoop.GetParentLoop() => ParentLoop;
    }

    public class SketchDHVACComponent : SketchDObject, ISketchDHVACComponent
    {
        public List<SketchDHVACComponent> SubComponents = new List<SketchDHVACComponent>();
        public List<string> EditableAttributes = new List<string>();
        public SketchDHVACComponent SelectedSubComponent, ParentComponent;
        public SketchDHVACSubLoop ParentSubLoop;
        public SketchDHVACLoop ConnectingPlantLoop, ConnectingAirLoop;
        public string ZoneList, AvailableZoneList;
        public int Type, AHUFanType, PlenumZoneHandle, HeatingPriority, CoolingPriority, LoopType, Handle;
        public short FanCoilUnitOutdoorAirSupply;
        public bool WaterHeatingCoil, AHUPreTreatment;

        public new int GetType() => Type;
        public void SetType(int type) => Type = type;
        public int GetNumberOfSubComponents() => SubComponents.Count;
        public SketchDHVACComponent GetSubComponentFromIndex(int index) => At(SubComponents, index);
        public SketchDHVACComponent GetSelectedSubComponent() => SelectedSubComponent;
        public SketchDHVACComponent GetParentComponent() => ParentComponent;
        public SketchDHVACSubLoop GetParentSubLoop() => ParentSubLoop;
        public SketchDHVACLoop GetConnectingPlantLoop() => ConnectingPlantLoop;
        public SketchDHVACLoop GetConnectingAirLoop() => ConnectingAirLoop;
        public int GetAHUFanType() => AHUFanType;
        public int GetPlenumZoneHandle() => PlenumZoneHandle;

        public short SetPlenumZoneHandle(int zoneHandle)
        {
            PlenumZoneHandle = zoneHandle;
            return -1;
        }

        public int GetLoopType() => LoopType;
        public int GetHandle() => Handle;
        public short ContainsWaterHeatingCoil() => Flag(WaterHeatingCoil);
        public short IsAHUPreTreatmentComponent() => Flag(AHUPreTreatment);
        public short IsEditableAttribute(string attribute) => Flag(EditableAttributes.Contains(attribute));
        public void UpdateAttributeData() => Record(nameof(UpdateAttributeData));
        public short ShowCoilController() => Record(nameof(ShowCoilController));
        public short AddAHUPreHeatCoil(int type) => Record(nameof(AddAHUPreHeatCoil), type);

        public short SetFanCoilUnitOutdoorAirSupply(short outdoorAirSupply)
        {
            FanCoilUnitOutdoorAirSupply = outdoorAirSupply;
            return -1;
        }

        // Priorities are natural numbers from 1.
        public int GetHeatingPriority() => HeatingPriority;
        public int GetCoolingPriority() => CoolingPriority;

        public short SetHeatingPriority(int heatingPriority)
        {
            if (heatingPriority < 1) return 0;
            HeatingPriority = heatingPriority;
            return -1;
        }

        public short SetCoolingPriority(int coolingPriority)
        {
            if (coolingPriority < 1) return 0;
            CoolingPriority = coolingPriority;
            return -1;
        }

        public string GetZoneList() => ZoneList;
        public string GetAvailableZoneList() => AvailableZoneList;

        /// <summary>
        /// Takes a list of zones that are all available; 0 otherwise.
        /// </summary>
        public short UpdateZoneList(string zoneList)
        {
            if (!SketchDHVACNetwork.AllAvailable(zoneList, AvailableZoneList)) return 0;
            ZoneList = zoneList;
            return -1;
        }

        object ISketchDHVACComponent.GetSubComponentFromIndex(int index) => GetSubComponentFromIndex(index);
        object ISketchDHVACComponent.GetSelectedSubComponent() => SelectedSubComponent;
        object ISketchDHVACComponent.GetParentSubLoop() => ParentSubLoop;
        object ISketchDHVACComponent.GetParentComponent() => ParentComponent;
        object ISketchDHVACComponent.GetConnectingPlantLoop() => ConnectingPlantLoop;
        object ISketchDHVACComponent.GetConnectingAirLoop() => ConnectingAirLoop;
    }

    public class SketchDHVACZoneGroup : SketchDObject
    {
        public List<SketchDHVACZone> Zones = new List<SketchDHVACZone>();
        public List<SketchDHVACComponent> HeatingCoolingUnits = new List<SketchDHVACComponent>();
        public SketchDHVACZone SelectedZone;
        public string Name, ZoneList, AvailableZoneList;
        public int Handle;

        public string GetName() => Name;
        public int GetHandle() => Handle;
        public int GetNumberOfZones() => Zones.Count;
        public SketchDHVACZone GetZoneFromIndex(int index) => At(Zones, index);
        public SketchDHVACZone GetSelectedZone() => SelectedZone;
        public int GetNumberOfHeatingCoolingUnits() => HeatingCoolingUnits.Count;
        public SketchDHVACComponent GetHeatingCoolingUnitByIndex(int index) => At(HeatingCoolingUnits, index);
        public string GetZoneList() => ZoneList;
        public string GetAvailableZoneList() => AvailableZoneList;
        public void UpdateAttributeData() => Record(nameof(UpdateAttributeData));

        /// <summary>
        /// Takes a list of zones that are all available; 0 otherwise.
        /// </summary>
        public short UpdateZoneList(string zoneList)
        {
            if (!SketchDHVACNetwork.AllAvailable(zoneList, AvailableZoneList)) return 0;
            ZoneList = zoneList;
            return -1;
        }
    }

    public class SketchDHVACZone : SketchDObject
    {
        public List<SketchDHVACComponent> Components = new List<SketchDHVACComponent>();
        public SketchDHVACComponent SelectedComponent;
        public SketchDZone BuildingZone;

        public int GetNumberOfComponents() => Components.Count;
        public SketchDHVACComponent GetComponentFromIndex(int index) => At(Components, index);
        public SketchDHVACComponent GetSelectedComponent() => SelectedComponent;
        public SketchDZone GetBuildingZone() => BuildingZone;
    }

    public class SketchDHVACOperationScheme : SketchDObject
    {
        public List<SketchDHVACOperationRange> Ranges = new List<SketchDHVACOperationRange>();

        public int GetNumberOfRanges() => Ranges.Count;
        public SketchDHVACOperationRange GetRangeFromIndex(int index) => At(Ranges, index);

        public void SetNumberOfRanges(int numberOfRanges) => Resize(Ranges, numberOfRanges);
    }

    public class SketchDHVACOperationRange : SketchDObject
    {
        public string EquipmentList = "";

        public string GetEquipmentList() => EquipmentList;

        public short SetEquipmentList(string equipmentList)
        {
            EquipmentList = equipmentList;
            return -1;
        }
    }

    public class SketchDSimpleHVACComponent : SketchDObject
    {
        public int Kind;
    }
}
