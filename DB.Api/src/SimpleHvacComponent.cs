/*
 * Wraps a SketchDSimpleHVACComponent COM object and exposes its attribute data by forwarding every
 * attribute call, with the wrapped object, to Helpers.AttributeOperations. Beyond a null check on
 * construction and releasing the COM reference in Dispose, the class adds no logic of its own.
 * After Dispose the field is null, so any further attribute call would pass null to the helpers.
 */
using System;

namespace DB.Api
{
    public class SimpleHvacComponent : IDisposable
    {
        /// <summary>
        /// It has no access modifier, so it is private. It is the single COM reference this wrapper
        /// owns.
        /// </summary>
        SKETCHLib.SketchDSimpleHVACComponent m_skHvac;

        internal SKETCHLib.SketchDSimpleHVACComponent SketchObject
        {
            get
            {
                return m_skHvac;
            }
        }

        internal SimpleHvacComponent(SKETCHLib.SketchDSimpleHVACComponent skHvac)
        {
            Utility.Param.ThrowIfNull(skHvac);

            m_skHvac = skHvac;
        }

        public bool SetAttribute(string attributeName, string value)
        {
            return Helpers.AttributeOperations.SetAttribute(attributeName, value, m_skHvac);
        }

        public string GetAttribute(string attributeName)
        {
            return Helpers.AttributeOperations.GetAttribute(attributeName, m_skHvac);
        }

        public int GetAttributeAsInt(string attributeName)
        {
            return Helpers.AttributeOperations.GetAttributeAsInt(attributeName, m_skHvac);
        }

        public double GetAttributeAsDouble(string attributeName)
        {
            return Helpers.AttributeOperations.GetAttributeAsDouble(attributeName, m_skHvac);
        }

        public int GetIntegerAttribute(string attributeName)
        {
            return Helpers.AttributeOperations.GetIntegerAttribute(attributeName, m_skHvac);
        }

        public DataObject GetAttributeDataObject(string attributeName)
        {
            return Helpers.AttributeOperations.GetAttributeDataObject(attributeName, m_skHvac);
        }

        public bool IsAttributeTrue(string attributeName)
        {
            return Helpers.AttributeOperations.IsAttributeTrue(attributeName, m_skHvac);
        }

        public void Dispose()
        {
            if (m_skHvac != null)
            {
                // Nulling the field afterwards makes repeated Dispose calls do nothing.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skHvac);
                m_skHvac = null;
            }
        }
    }
}
