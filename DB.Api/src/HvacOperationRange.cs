using System;
using System.Collections.Generic;
using SKETCHLib;
using DB.Api.Utility;
using DB.Api.Extensions;
using DB.Api.Helpers;

namespace DB.Api
{
    /// <summary>
    /// The <c>HvacOperationRange</c> class contains all settings applied to an operation range of the operation scheme in the design.
    /// </summary>
    public class HvacOperationRange : IDisposable
    {
        /// <summary>
        /// Private member
        /// </summary>
        private SketchDHVACOperationRange m_range;

        #region Properties
        /// <summary>
        /// Gets or sets a list of equipment in the operation range.
        /// </summary>
        public IEnumerable<string> Equipment
        {
            get
            {
                string list = m_range.GetEquipmentList();
                // Equipment names are separated by semicolons; an empty list gives an empty
                // sequence.
                return list.SplitOrEmpty(';');
            }
            set
            {
                Param.ThrowIfNull(value);
                // The same separator as the getter, so a list that is written can be read back.
                string equipment = string.Join(";", value);
                // A zero return means the list was rejected and is turned into an exception rather
                // than being ignored.
                if (m_range.SetEquipmentList(equipment) == 0)
                {
                    throw new ArgumentException("Unable to set equipment list");
                }
            }
        }
        #endregion

        #region Internal region
        /// <summary>
        /// Gets the internal <c>SketchDHVACOperationRange</c> object.
        /// </summary>
        internal SketchDHVACOperationRange SketchObject
        {
            get { return m_range; }
        }

        /// <summary>
        /// Initializes a new instance of <c>HvacOperationRange</c> using an internal <c>SketchDHVACOperationRange</c> object.
        /// </summary>
        /// <param name="skRange">The<c> SketchDHVACOperationRange</c> object</param>
        internal HvacOperationRange(SketchDHVACOperationRange skRange)
        {
            // Null is rejected so the members can use the range object without checks.
            Param.ThrowIfNull(skRange);
            m_range = skRange;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Gets the value of the parameter in the attribute specified by the <paramref name="attributeName"/>.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <returns>The parameter in the attribute spesified by the attributeName</returns>
        public string GetAttribute(string attributeName)
        {
            return AttributeOperations.GetAttribute(attributeName, m_range);
        }

        /// <summary>
        /// Gets the value of the parameter in the attribute specified by the <paramref name="attributeName"/> as an integer.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <returns>The parameter in the attribute spesified by the attributeName as an integer</returns>
        public int GetAttributeAsInt(string attributeName)
        {
            return AttributeOperations.GetAttributeAsInt(attributeName, m_range);
        }

        /// <summary>
        /// Gets the value of the parameter in the attribute specified by the <paramref name="attributeName"/> as a double.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <returns>The parameter in the attribute spesified by the attributeName as a double</returns>
        public double GetAttributeAsDouble(string attributeName)
        {
            return AttributeOperations.GetAttributeAsDouble(attributeName, m_range);
        }

        /// <summary>
        /// Sets the value of an attribute.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <param name="value">Attribute value to set</param>
        public void SetAttribute(string attributeName, string value)
        {
            AttributeOperations.SetAttribute(attributeName, value, m_range);
        }
        #endregion

        #region IDisposable implementation
        /// <summary>
        /// Releases the COM reference and clears the field; later member calls fail on the null
        /// field.
        /// </summary>
        public void Dispose()
        {
            if (m_range != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_range);
                m_range = null;
            }
        }
        #endregion
    }
}
