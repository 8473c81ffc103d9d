using System;
using System.Collections.Generic;
using DB.Api.Exceptions;
using DB.Api.Utility;

namespace DB.Api
{
    /// <summary>
    /// Class that holds a command string for the application
    /// </summary>
    public sealed class Command
    {
        /// <summary>
        /// Cache of all existing commands.
        /// </summary>
        private static readonly Dictionary<string, Command> m_allCommands = new Dictionary<string, Command>();
        /// <summary>
        /// A <see cref="Command"/> object holding the "SELECTITEM" string.
        /// </summary>
        public static readonly Command SelectItem = new Command("SELECTITEM");
        /// <summary>
        /// A <see cref="Command"/> object holding the "ZOOMVIEW" string.
        /// </summary>
        public static readonly Command ZoomView = new Command("ZOOMVIEW");
        /// <summary>
        /// A <see cref="Command"/> object holding the "ORBITVIEW" string.
        /// </summary>
        public static readonly Command OrbitView = new Command("ORBITVIEW");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DYNAMICZOOM" string.
        /// </summary>
        public static readonly Command DynamicZoom = new Command("DYNAMICZOOM");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PANVIEW" string.
        /// </summary>
        public static readonly Command PanView = new Command("PANVIEW");
        /// <summary>
        /// A <see cref="Command"/> object holding the "MOVEOBJECTS" string.
        /// </summary>
        public static readonly Command MoveObjects = new Command("MOVEOBJECTS");
        /// <summary>
        /// A <see cref="Command"/> object holding the "ROTATEOBJECTS" string.
        /// </summary>
        public static readonly Command RotateObjects = new Command("ROTATEOBJECTS");
        /// <summary>
        /// A <see cref="Command"/> object holding the "UNDOLASTPOINT" string.
        /// </summary>
        public static readonly Command UndoLastPoint = new Command("UNDOLASTPOINT");
        /// <summary>
        /// A <see cref="Command"/> object holding the "COPYOBJECTS" string.
        /// </summary>
        public static readonly Command CopyObjects = new Command("COPYOBJECTS");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DELETEOBJECTS" string.
        /// </summary>
        public static readonly Command DeleteObjects = new Command("DELETEOBJECTS");
        /// <summary>
        /// A <see cref="Command"/> object holding the "CANCEL" string.
        /// </summary>
        public static readonly Command Cancel = new Command("CANCEL");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DRAWMEASURELINE" string.
        /// </summary>
        public static readonly Command DrawMeasureLine = new Command("DRAWMEASURELINE");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DRAWBLOCK" string.
        /// </summary>
        public static readonly Command DrawBlock = new Command("DRAWBLOCK");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DRAWVOID" string.
        /// </summary>
        public static readonly Command DrawVoid = new Command("DRAWVOID");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DRAWINTERNALPARTITION" string.
        /// </summary>
        public static readonly Command DrawInternalPartition = new Command("DRAWINTERNALPARTITION");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DRAWSLABPERIMETER" string.
        /// </summary>
        public static readonly Command DrawSlabPerimeter = new Command("DRAWSLABPERIMETER");
        /// <summary>
        /// A <see cref="Command"/> object holding the "CUTSLABPERIMETER" string.
        /// </summary>
        public static readonly Command CutSlabPerimeter = new Command("CUTSLABPERIMETER");
        /// <summary>
        /// A <see cref="Command"/> object holding the "GOTONEXTLEVELDOWN" string.
        /// </summary>
        public static readonly Command GotoNextLevelDown = new Command("GOTONEXTLEVELDOWN");
        /// <summary>
        /// A <see cref="Command"/> object holding the "GOTONEXTLEVELUP" string.
        /// </summary>
        public static readonly Command GotoNextLevelUp = new Command("GOTONEXTLEVELUP");
        /// <summary>
        /// A <see cref="Command"/> object holding the "OBJECTPROPERTIES" string.
        /// </summary>
        public static readonly Command ObjectProperties = new Command("OBJECTPROPERTIES");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DRAWWINDOW" string.
        /// </summary>
        public static readonly Command DrawWindow = new Command("DRAWWINDOW");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DRAWDOOR" string.
        /// </summary>
        public static readonly Command DrawDoor = new Command("DRAWDOOR");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DRAWVENT" string.
        /// </summary>
        public static readonly Command DrawEntity = new Command("DRAWVENT");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DRAWSURFACE" string.
        /// </summary>
        public static readonly Command DrawSurface = new Command("DRAWSURFACE");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DRAWHOLE" string.
        /// </summary>
        public static readonly Command DrawHole = new Command("DRAWHOLE");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DRAWCFDBOUNDARY" string.
        /// </summary>
        public static readonly Command DrawCfdBoundary = new Command("DRAWCFDBOUNDARY");
        /// <summary>
        /// A <see cref="Command"/> object holding the "EDITPROFILEFACES" string.
        /// </summary>
        public static readonly Command EditProfileFaces = new Command("EDITPROFILEFACES");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DIVIDEOBJECT" string.
        /// </summary>
        public static readonly Command DivideObject = new Command("DIVIDEOBJECT");
        /// <summary>
        /// A <see cref="Command"/> object holding the "SCALEOBJECT" string.
        /// </summary>
        public static readonly Command ScaleObjects = new Command("SCALEOBJECT");
        /// <summary>
        /// A <see cref="Command"/> object holding the "CONVERTOUTLINESTOBLOCKS" string.
        /// </summary>
        public static readonly Command ConvertOutlinesToBlocks = new Command("CONVERTOUTLINESTOBLOCKS");
        /// <summary>
        /// A <see cref="Command"/> object holding the "WALKTHROUGH" string.
        /// </summary>
        public static readonly Command Walkthrough = new Command("WALKTHROUGH");
        /// <summary>
        /// A <see cref="Command"/> object holding the "SELECTCFDSLICES" string.
        /// </summary>
        public static readonly Command SelectCfdSlices = new Command("SELECTCFDSLICES");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEASSEMBLY" string.
        /// </summary>
        public static readonly Command PlaceAssembly = new Command("PLACEASSEMBLY");
        /// <summary>
        /// A <see cref="Command"/> object holding the "LOOKAROUND" string.
        /// </summary>
        public static readonly Command LookAround = new Command("LOOKAROUND");
        /// <summary>
        /// A <see cref="Command"/> object holding the "ADDASSEMBLYTOLIBRARY" string.
        /// </summary>
        public static readonly Command AddAssemblyToLibrary = new Command("ADDASSEMBLYTOLIBRARY");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DRAWCONSTRUCTIONLINE" string.
        /// </summary>
        public static readonly Command DrawConsturctionLine = new Command("DRAWCONSTRUCTIONLINE");
        /// <summary>
        /// A <see cref="Command"/> object holding the  "SCALEBITMAP" string.
        /// </summary>
        public static readonly Command ScaleBitmap = new Command("SCALEBITMAP");
        /// <summary>
        /// A <see cref="Command"/> object holding the  "SCALEDXFFILE" string.
        /// </summary>
        public static readonly Command ScaleDxfFile = new Command("SCALEDXFFILE");

        /// <summary>
        /// A <see cref="Command"/> object holding the  "SETBITMAPXAXIS" string.
        /// </summary>
        public static readonly Command SetBitmapAxis = new Command("SETBITMAPXAXIS");
        /// <summary>
        /// A <see cref="Command"/> object holding the  "SETDXFFILEXAXIS" string.
        /// </summary>
        public static readonly Command SetDfxFileAxis = new Command("SETDXFFILEXAXIS");

        /// <summary>
        /// A <see cref="Command"/> object holding the "CONNECTHVACCOMPONENTS" string.
        /// </summary>
        public static readonly Command ConnectHvacComponents = new Command("CONNECTHVACCOMPONENTS");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACECHILLER" string.
        /// </summary>
        public static readonly Command PlaceChiller = new Command("PLACECHILLER");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEBOILER" string.
        /// </summary>
        public static readonly Command PlaceBoiler = new Command("PLACEBOILER");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACECOOLINGCOIL" string.
        /// </summary>
        public static readonly Command PlaceCoolingCoil = new Command("PLACECOOLINGCOIL");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEHEATINGCOIL" string.
        /// </summary>
        public static readonly Command PlaceHeatingCoil = new Command("PLACEHEATINGCOIL");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACESUPPLYFAN" string.
        /// </summary>
        public static readonly Command PlaceSupplyFan = new Command("PLACESUPPLYFAN");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEEXTRACTFAN" string.
        /// </summary>
        public static readonly Command PlaceExtractFan = new Command("PLACEEXTRACTFAN");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEPUMP" string.
        /// </summary>
        public static readonly Command PlacePump = new Command("PLACEPUMP");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEAHU" string.
        /// </summary>
        public static readonly Command PlaceAhu = new Command("PLACEAHU");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEZONEGROUP" string.
        /// </summary>
        public static readonly Command PlaceZoneGroup = new Command("PLACEZONEGROUP");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACESTEAMHUMIDIFIER" string.
        /// </summary>
        public static readonly Command PlaceSteamHumidifier = new Command("PLACESTEAMHUMIDIFIER");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEZONERADIATOR" string.
        /// </summary>
        public static readonly Command PlaceZoneRadiator = new Command("PLACEZONERADIATOR");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEZONECHILLEDCEILING" string.
        /// </summary>
        public static readonly Command PlaceZoneChilledCeiling = new Command("PLACEZONECHILLEDCEILING");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEZONEHEATEDFLOOR" string.
        /// </summary>
        public static readonly Command PlaceZoneHeatedFloor = new Command("PLACEZONEHEATEDFLOOR");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEZONEAIRDISTRIBUTIONUNIT" string.
        /// </summary>
        public static readonly Command PlaceZoneAirDistributionUnit = new Command("PLACEZONEAIRDISTRIBUTIONUNIT");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEZONEEXTRACT" string.
        /// </summary>
        public static readonly Command PlaceZoneExtract = new Command("PLACEZONEEXTRACT");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEZONEFORCEDAIRUNIT" string.
        /// </summary>
        public static readonly Command PlaceZoneForcedAirUnit = new Command("PLACEZONEFORCEDAIRUNIT");
        /// <summary>
        /// A <see cref="Command"/> object holding the "SELECTCFDMONITORCELLS" string.
        /// </summary>
        public static readonly Command SelectCfdMonitorCells = new Command("SELECTCFDMONITORCELLS");
        /// <summary>
        /// A <see cref="Command"/> object holding the "EDITCFDGRID" string.
        /// </summary>
        public static readonly Command EditCfdGrid = new Command("EDITCFDGRID");
        /// <summary>
        /// A <see cref="Command"/> object holding the "SETASSEMBLYORIGIN" string.
        /// </summary>
        public static readonly Command SetAssemblyOrigin = new Command("SETASSEMBLYORIGIN");
        /// <summary>
        /// A <see cref="Command"/> object holding the "EDITCFDACEREGIONS" string.
        /// </summary>
        public static readonly Command EditCfgAceRegeions = new Command("EDITCFDACEREGIONS");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DOBOOLEANOPERATION" string.
        /// </summary>
        public static readonly Command DoBooleanOperation = new Command("DOBOOLEANOPERATION");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACESPLITTER" string.
        /// </summary>
        public static readonly Command PlaceSplitter = new Command("PLACESPLITTER");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEMIXER" string.
        /// </summary>
        public static readonly Command PlaceMixer = new Command("PLACEMIXER");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEZONESPLITTER" string.
        /// </summary>
        public static readonly Command PlaceZoneSplitter = new Command("PLACEZONESPLITTER");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEZONEMIXER" string.
        /// </summary>
        public static readonly Command PlaceZoneMixer = new Command("PLACEZONEMIXER");
        /// <summary>
        /// A <see cref="Command"/> object holding the "ADDHVACLOOP" string.
        /// </summary>
        public static readonly Command AddHvacLoop = new Command("ADDHVACLOOP");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACECOOLINGTOWER" string.
        /// </summary>
        public static readonly Command PlaceCoolingTower = new Command("PLACECOOLINGTOWER");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACESUPPLYPLENUM" string.
        /// </summary>
        public static readonly Command PlaceSupplyPlenum = new Command("PLACESUPPLYPLENUM");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACERETURNPLENUM" string.
        /// </summary>
        public static readonly Command PlaceReturnPlenum = new Command("PLACERETURNPLENUM");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACESETPOINTMANAGER" string.
        /// </summary>
        public static readonly Command PlaceSetpointManager = new Command("PLACESETPOINTMANAGER");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEUNITARYHEATPUMPAIRTOAIR" string.
        /// </summary>
        public static readonly Command PlaceUnitaryHeatPumpAirToAir = new Command("PLACEUNITARYHEATPUMPAIRTOAIR");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEUNITARYHEATPUMPWATERTOAIR" string.
        /// </summary>
        public static readonly Command PlaceUnitaryHeatPumpWaterToAir = new Command("PLACEUNITARYHEATPUMPWATERTOAIR");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEUNITARYHEATCOOL" string.
        /// </summary>
        public static readonly Command PlaceUnitaryHeatCool = new Command("PLACEUNITARYHEATCOOL");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEWATERHEATER" string.
        /// </summary>
        public static readonly Command PlaceWaterHeater = new Command("PLACEWATERHEATER");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEDOMESTICWATEROUTLET" string.
        /// </summary>
        public static readonly Command PlaceDomesticWaterOutlet = new Command("PLACEDOMESTICWATEROUTLET");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEDOMESTICWATEROUTLETGROUP" string.
        /// </summary>
        public static readonly Command PlaceDomesticWaterOutletGroup = new Command("PLACEDOMESTICWATEROUTLETGROUP");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEEVAPORATIVECOOLER" string.
        /// </summary>
        public static readonly Command PlaceVaporativeCooler = new Command("PLACEEVAPORATIVECOOLER");
        /// <summary>
        /// A <see cref="Command"/> object holding the "MOVESOLARPOSITION" string.
        /// </summary>
        public static readonly Command MoveSolarPosition = new Command("MOVESOLARPOSITION");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACESOLARCOLLECTOR" string.
        /// </summary>
        public static readonly Command PlaceSolarCollector = new Command("PLACESOLARCOLLECTOR");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACETEMPERINGVALVE" string.
        /// </summary>
        public static readonly Command PlaceTemperingValve = new Command("PLACETEMPERINGVALVE");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DRAWSOLARCOLLECTOR" string.
        /// </summary>
        public static readonly Command DrawSolarCollector = new Command("DRAWSOLARCOLLECTOR");
        /// <summary>
        /// A <see cref="Command"/> object holding the "ADDSURFACES" string.
        /// </summary>
        public static readonly Command AddSurfaces = new Command("ADDSURFACES");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEHEATPUMPCOOLING" string.
        /// </summary>
        public static readonly Command PlaceHeatPumpCooling = new Command("PLACEHEATPUMPCOOLING");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEHEATPUMPHEATING" string.
        /// </summary>
        public static readonly Command PlaceHeatPumpHeating = new Command("PLACEHEATPUMPHEATING");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEGROUNDHEATEXCHANGER" string.
        /// </summary>
        public static readonly Command PlaceGroundHeatExchanger = new Command("PLACEGROUNDHEATEXCHANGER");
        /// <summary>
        /// A <see cref="Command"/> object holding the "REFLECTOBJECTS" string.
        /// </summary>
        public static readonly Command ReflectObjects = new Command("REFLECTOBJECTS");
        /// <summary>
        /// A <see cref="Command"/> object holding the "SETGRIDORIGIN" string.
        /// </summary>
        public static readonly Command SetGridOrigin = new Command("SETGRIDORIGIN");
        /// <summary>
        /// A <see cref="Command"/> object holding the "MAKESECTIONCUT" string.
        /// </summary>
        public static readonly Command MakeSectionCut = new Command("MAKESECTIONCUT");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DRAWCFDFAN" string.
        /// </summary>
        public static readonly Command DrawCfdFan = new Command("DRAWCFDFAN");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEZONEEXHAUSTFAN" string.
        /// </summary>
        public static readonly Command PlaceZoneExhaustFan = new Command("PLACEZONEEXHAUSTFAN");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEFLUIDTOFLUIDHEATEXCHANGER" string.
        /// </summary>
        public static readonly Command PlaceFluidToFluidHeatExchanger = new Command("PLACEFLUIDTOFLUIDHEATEXCHANGER");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEDISTRICTHEATING" string.
        /// </summary>
        public static readonly Command PlaceDistrictHeating = new Command("PLACEDISTRICTHEATING");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEDISTRICTCOOLING" string.
        /// </summary>
        public static readonly Command PlaceDistrictCooling = new Command("PLACEDISTRICTCOOLING");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEWATERHEATERHEATPUMP" string.
        /// </summary>
        public static readonly Command PlaceWaterHeaterHeatPump = new Command("PLACEWATERHEATERHEATPUMP");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEFLUIDCOOLER" string.
        /// </summary>
        public static readonly Command PlaceFluidCooler = new Command("PLACEFLUIDCOOLER");
        /// <summary>
        /// A <see cref="Command"/> object holding the "EDITBLOCKSURFACEORIENTATION" string.
        /// </summary>
        public static readonly Command EditBlockSurfaceOrientation = new Command("EDITBLOCKSURFACEORIENTATION");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DISPLAYCFDREFINEMENTREGIONS" string.
        /// </summary>
        public static readonly Command DisplayCfdRefinementRegions = new Command("DISPLAYCFDREFINEMENTREGIONS");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DISPLAYCFDMESHSLICES" string.
        /// </summary>
        public static readonly Command DisplayCfdMeshSlices = new Command("DISPLAYCFDMESHSLICES");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DISPLAYCFDREQUESTMESH" string.
        /// </summary>
        public static readonly Command DisplayCfdRequestMesh = new Command("DISPLAYCFDREQUESTMESH");
        /// <summary>
        /// A <see cref="Command"/> object holding the "DRAWPLANE" string.
        /// </summary>
        public static readonly Command DrawPlane = new Command("DRAWPLANE");
        /// <summary>
        /// A <see cref="Command"/> object holding the "PLACEZONERADIANTSURFACE" string.
        /// </summary>
        public static readonly Command PlaceZoneRadiantSurface = new Command("PLACEZONERADIANTSURFACE");

        /// <summary>
        /// String of the Command
        /// </summary>
        private readonly string m_value;


        /// <summary>
        /// Gets a command object from string.
        /// </summary>
        /// <param name="str">String representing the command</param>
        /// <returns>The requested command object.</returns>
        /// <exception cref="SyraTixException">
        /// The specified string does not represent a command.
        /// </exception>
        /// <exception cref="ArgumentNullException" >
        /// <paramref name="str"/> is null.
        /// </exception>
        /// <exception cref="ArgumentException" >
        /// <paramref name="str"/> is empty.
        /// </exception>
        /// <remarks>
        /// This function accepts all valid commands which
        /// are defined as static readonly class members in
        /// this class. Furthermore this function is case
        /// sensitive and will only accept uppercase string
        /// of the commands.
        /// </remarks>
        public static Command FromString(string str)
        {
            // Null and empty input are rejected before the lookup, so the two cases raise argument
            // exceptions rather than the "No such command" error. A string made only of spaces
            // passes this check and then fails the lookup below. The check runs before any
            // dictionary access, which matters because the dictionary would itself throw on a null
            // key with a different exception type than the one documented above.
            Param.ThrowIfNullOrEmpty(str);

            // This is filled by TryGetValue below. Its value is only used when the lookup
            // succeeds.
            Command command;

            // The dictionary uses the default string comparer, so matching is ordinal and case
            // sensitive. "selectitem" or "SelectItem" will not find SELECTITEM; only the exact
            // uppercase text given to the constructor matches. Strings with leading or trailing
            // spaces also fail. Every successful call returns the same shared instance stored
            // during type initialization, so commands can be compared by reference. The dictionary
            // is only written while the static fields are being initialized, which the runtime
            // completes before any static method runs. After that it is only read here, so
            // concurrent calls to this method do not race with writes.
            if (m_allCommands.TryGetValue(str, out command))
                return command;

            // Any string not registered by one of the static fields reaches this line. That
            // includes the right letters in the wrong case, so callers that pass user text should
            // upper-case it first if they want those matches.
            throw new SyraTixException("No such command");
        }

        /// <summary>
        /// Returns the command string.
        /// </summary>
        /// <returns>value of the command as string</returns>
        public override string ToString()
        {
            // This returns exactly the string given to the private constructor. That is the same
            // text used as the dictionary key, so FromString(command.ToString()) returns the same
            // instance for every predefined command. Some field names differ from their strings:
            // DrawEntity holds "DRAWVENT", ScaleObjects holds "SCALEOBJECT", SetBitmapAxis holds
            // "SETBITMAPXAXIS" and SetDfxFileAxis holds "SETDXFFILEXAXIS". Callers should rely on
            // this string and not infer it from the field name.
            return m_value;
        }

        /// <summary>
        /// A private constructor.
        /// </summary>
        /// <param name="value">The value of the command.</param>
        private Command(string value)
        {
            // The value is stored before registration, so the dictionary key and ToString always
            // agree.
            m_value = value;
            // Every static field registers itself here as it is initialized. This only works
            // because the dictionary field is declared above all the command fields; static
            // initializers run in textual order. If the dictionary were moved below them, this
            // line would hit a null reference and the type would fail to initialize.
            // Dictionary.Add throws when a key already exists, so adding a second field with an
            // existing string would make the whole type fail to initialize. Every use of Command
            // would then throw TypeInitializationException, not just the new field. Strings that
            // differ only in case count as separate keys and would both be accepted.
            m_allCommands.Add(m_value, this);
        }
    }
}
