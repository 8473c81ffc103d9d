using System;
using DB.Api.Utility;
using SKETCHLib;

namespace DB.Api.Helpers
{
    /// <summary>
    /// Contains methods that work on list objects representing an attribute.
    /// </summary>
    internal static class AttributeOperations
    {
        /// <summary>
        ///     Add an attribute to a list object.
        /// </summary>
        public static void AddAttribute(string name, string value, dynamic skObject)
        {
            // Checks run before the dynamic call, so a null argument fails with its parameter name
            // instead of a runtime binder error.
            Param.ThrowIfNull(name, "name");
            Param.ThrowIfNull(value, "value");
            Param.ThrowIfNull(skObject, "skObject");

            // Pass the attribute to the list object
            skObject.AddAttribute(name, value);
        }

        /// <summary>
        ///     Set the value of an attribute on a list object.
        /// </summary>
        public static bool SetAttribute(string name, string value, dynamic skObject)
        {
            Param.ThrowIfNull(name, "name");
            Param.ThrowIfNull(value, "value");
            Param.ThrowIfNull(skObject, "skObject");

            int result = skObject.SetAttribute(name, value);

            // The sketch object reports status as an integer, and any nonzero value counts as
            // success.
            return result != 0;
        }

        /// <summary>
        ///     Gets the attribute of a list object with name matching the name given.
        /// </summary>
        public static String GetAttribute(string name, dynamic skObject)
        {
            Param.ThrowIfNull(name, "name");
            Param.ThrowIfNull(skObject, "skObject");

            // Get the attribute from list object
            return skObject.GetAttribute(name);
        }

        public static int GetAttributeAsInt(string name, dynamic skObject)
        {
            // int.Parse throws when the text is not a whole number or is outside the Int32 range,
            // and it uses the current culture.
            return int.Parse(GetAttribute(name, skObject));
        }

        public static double GetAttributeAsDouble(string name, dynamic skObject)
        {
            // double.Parse follows the current culture, so "1.5" and "1,5" read differently
            // depending on the machine's regional settings.
            return double.Parse(GetAttribute(name, skObject));
        }

        public static int GetIntegerAttribute(string name, dynamic skObject)
        {
            Param.ThrowIfNull(name, "name");
            Param.ThrowIfNull(skObject, "skObject");

            // The library returns the integer directly, so no text parsing takes place here.
            return skObject.GetIntegerAttribute(name);
        }

        public static DataObject GetHardAttribute(int idx, dynamic skObject)
        {
            Param.ThrowIfNull(skObject, "skObject");

            SketchDDataObject dObject = skObject.GetHardAttributeFromIndex(idx);
            // A null from the library is passed back as null rather than wrapped in a DataObject.
            if (dObject == null)
            {
                return null;
            }
            return new DataObject(dObject);
        }

        public static DataObject GetAttributeDataObject(string name, dynamic skObject)
        {
            Param.ThrowIfNull(name, "name");
            Param.ThrowIfNull(skObject, "skObject");

            SketchDDataObject dObject = skObject.GetAttributeDataObjectFromName(name);
            // A missing name gives null, not an empty DataObject.
            if (dObject == null)
            {
                return null;
            }
            return new DataObject(dObject);
        }

        public static bool IsAttributeTrue(string name, dynamic skObject)
        {
            Param.ThrowIfNull(name, "name");
            Param.ThrowIfNull(skObject, "skObject");

            // Any nonzero result counts as true.
            return skObject.IsAttributeTrue(name) != 0;
        }
    }
}
