/*
 * Turns each DecompositionLevel value into the upper-case text token for that level, for callers
 * inside the assembly. The mapping is a single stateless switch. A level with no case, such as an
 * integer cast to the enum, falls through to an empty string.
 */
namespace DB.Api
{
    internal static class DecompositionLevelHelp
    {
        public static string DecompositionLevelToString(DecompositionLevel dLevel)
        {
            // Keep each token exactly as written: BuildingObject gives "BUILDINGOBJECT" with no
            // underscore, while BuildingBlockZoneSurface gives "BUILDINGBLOCK_ZONE_SURFACE", with
            // underscores only after the BUILDINGBLOCK prefix. A new neighbouring level therefore
            // cannot be spelled by pattern alone and must be copied character for character.
            switch (dLevel)
            {
                case DecompositionLevel.Site:
                    return "SITE";
                case DecompositionLevel.Building:
                    return "BUILDING";
                case DecompositionLevel.BuildingObject:
                    return "BUILDINGOBJECT";
                case DecompositionLevel.BuildingComponentSurface:
                    return "BUILDING_COMPONENT_SURFACE";
                case DecompositionLevel.BuildingComponentSurfaceOpening:
                    return "BUILDING_COMPONENT_SURFACE_OPENING";
                case DecompositionLevel.BuildingAssemblyComponent:
                    return "BUILDING_ASSEMBLY_COMPONENT";
                case DecompositionLevel.BuildingAssemblyComponentSurface:
                    return "BUILDING_ASSEMBLY_COMPONENT_SURFACE";
                case DecompositionLevel.BuildingAssemblyComponentSurfaceOpening:
                    return "BUILDING_ASSEMBLY_COMPONENT_SURFACE_OPENING";
                case DecompositionLevel.BuildingBlockObject:
                    return "BUILDINGBLOCKOBJECT";
                case DecompositionLevel.BuildingBlockZoneSurface:
                    return "BUILDINGBLOCK_ZONE_SURFACE";
                case DecompositionLevel.BuildingBlockZoneSurfaceOpening:
                    return "BUILDINGBLOCK_ZONE_SURFACE_OPENING";
                case DecompositionLevel.BuildingBlockComponentSurface:
                    return "BUILDINGBLOCK_COMPONENT_SURFACE";
                case DecompositionLevel.BuildingBlockComponentSurfaceOpening:
                    return "BUILDINGBLOCK_COMPONENT_SURFACE_OPENING";
                case DecompositionLevel.BuildingBlockAssemblyComponent:
                    return "BUILDINGBLOCK_ASSEMBLY_COMPONENT";
                case DecompositionLevel.BuildingBlockAssemblyComponentSurface:
                    return "BUILDINGBLOCK_ASSEMBLY_COMPONENT_SURFACE";
                case DecompositionLevel.BuildingBlockAssemblyComponentSurfaceOpening:
                    return "BUILDINGBLOCK_ASSEMBLY_COMPONENT_SURFACE_OPENING";
                // The Hvac levels drop that prefix in their tokens: HvacSystem yields "SYSTEM",
                // HvacSubLoopComponent yields "SUBLOOPCOMPONENT" and HvacZone yields plain "ZONE".
                case DecompositionLevel.HvacSystem:
                    return "SYSTEM";
                case DecompositionLevel.HvacSystemObject:
                    return "SYSTEMOBJECT";
                case DecompositionLevel.HvacSubLoop:
                    return "SUBLOOP";
                case DecompositionLevel.HvacSubLoopComponent:
                    return "SUBLOOPCOMPONENT";
                case DecompositionLevel.HvacZoneComponent:
                    return "ZONECOMPONENT";
                case DecompositionLevel.HvacLoopComponent:
                    return "LOOPCOMPONENT";
                case DecompositionLevel.HvacZone:
                    return "ZONE";
                case DecompositionLevel.HvacSubLoopSubComponent:
                    return "SUBLOOPSUBCOMPONENT";
                case DecompositionLevel.HvacZoneSubComponent:
                    return "ZONESUBCOMPONENT";
            }
            // Reached for any value with no case above. Callers get an empty string rather than an
            // exception, so an unmapped level can only be detected by testing for an empty result.
            return string.Empty;
        }
    }
}
