/*
 * Maps each HvacObjectType value to a fixed upper-case text label, with an empty string for any
 * value that has no case of its own.
 */
using SKETCHLib;

namespace DB.Api
{
    internal static class HvacObjectHelp
    {
        public static string HvacObjectTypeToString(HvacObjectType type)
        {
            switch (type)
            {
                case HvacObjectType.System: return "SYSTEM";
                case HvacObjectType.Loop: return "LOOP";
                case HvacObjectType.ZoneGroup: return "ZONEGROUP";
                case HvacObjectType.Zone: return "ZONE";
                case HvacObjectType.ZoneComponent: return "ZONECOMPONENT";
                case HvacObjectType.ZoneSubSomponent: return "ZONESUBCOMPONENT";
                case HvacObjectType.SubLoop: return "SUBLOOP";
                case HvacObjectType.SubLoopComponent: return "SUBLOOPCOMPONENT";
                case HvacObjectType.SubLoopSubComponent: return "SUBLOOPSUBCOMPONENT";
                case HvacObjectType.LoopComponent: return "LOOPCOMPONENT";
                // Any value outside the ten listed cases, including an integer cast to
                // HvacObjectType that names no member, returns string.Empty instead of throwing.
                default: return string.Empty;
            }
        }
    }
}
