/*
 * Converts a ModelObjectType into the upper-case name string used for that kind of object, such as
 * Zone to "ZONE".
 */
using DB.Api.Collections;
using DB.Api.Helpers;
using DB.Api.Utility;
using DB.Api.Extensions;

namespace DB.Api
{
    internal static class ModelObjectHelp
    {
        public static string ModelObjectTypeToString(ModelObjectType type) 
        {
            switch (type) 
            {
                case ModelObjectType.Site:
                    return "SITE";
                case ModelObjectType.Building:
                    return "BUILDING";
                case ModelObjectType.BuildingBlock:
                    return "BUILDINGBLOCK";
                case ModelObjectType.ComponentBlock:
                    return "COMPONENTBLOCK";
                case ModelObjectType.AssemblyInstance:
                    return "ASSEMBLYINSTANCE";
                case ModelObjectType.Plane:
                    return "PLANE";
                case ModelObjectType.Zone:
                    return "ZONE";
                case ModelObjectType.Surface:
                    return "SURFACE";
                case ModelObjectType.Opening:
                    return "OPENING";
                // Any enum value not listed above, including integers cast to the enum that match
                // no member, yields an empty string instead of an exception.
                default:
                    return string.Empty;
            }
        }
    }
}
