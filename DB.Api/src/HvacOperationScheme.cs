using System;
using SKETCHLib;
using DB.Api.Utility;
using DB.Api.Helpers;

namespace DB.Api
{
    /// <summary>
    /// The <c>HvacOperationScheme</c> class contains settings of the operation scheme.
    /// </summary>
    public class HvacOperationScheme : IDisposable
    {
        /// <summary>
        /// Private member
        /// </summary>
        private SketchDHVACOperationScheme m_scheme;

        #region Internal region
        /// <summary>
        /// Gets the internal <c>SketchDHVACOperationScheme</c> object.
        /// </summary>
        internal SketchDHVACOperationScheme SketchObject
        {
            get { return m_scheme; }
        }

        /// <summary>
        /// Initializes a new instance of <c>HvacOperationScheme</c> using an internal <c>SketchDHVACOperationScheme</c> object.
        /// </summary>
        /// <param name="skScheme">The<c> SketchDHVACOperationScheme</c> object</param>
        internal HvacOperationScheme(SketchDHVACOperationScheme skScheme)
        {
            // Null is rejected so the attribute methods can use the scheme object without checks.
            Param.ThrowIfNull(skScheme);
            m_scheme = skScheme;
        }
        #endregion

        #region Public method
        /// <summary>
        /// Get the <c>HvacOperationRanges</c> list of this scheme.
        /// </summary>
        public Collections.HvacOperationRanges Ranges
        {
            get { return new Collections.HvacOperationRanges(m_scheme); }
        }

        /// <summary>
        /// Gets the value of the parameter in the attribute specified by the <paramref name="attributeName"/>.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <returns>The parameter in the attribute spesified by the attributeName</returns>
        public string GetAttribute(string attributeName)
        {
            // Reading and writing go through the shared attribute helper, so these behave like the
            // same methods on loops and components.
            return AttributeOperations.GetAttribute(attributeName, m_scheme);
        }

        /// <summary>
        /// Gets the value of the parameter in the attribute specified by the <paramref name="attributeName"/> as an integer.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <returns>The parameter in the attribute spesified by the attributeName as an integer</returns>
        public int GetAttributeAsInt(string attributeName)
        {
            return AttributeOperations.GetAttributeAsInt(attributeName, m_scheme);
        }

        /// <summary>
        /// Gets the value of the parameter in the attribute specified by the <paramref name="attributeName"/> as a double.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <returns>The parameter in the attribute spesified by the attributeName as a double</returns>
        public double GetAttributeAsDouble(string attributeName)
        {
            return AttributeOperations.GetAttributeAsDouble(attributeName, m_scheme);
        }

        /// <summary>
        /// Sets the value of an attribute.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <param name="value">Attribute value to set</param>
        public void SetAttribute(string attributeName, string value)
        {
            AttributeOperations.SetAttribute(attributeName, value, m_scheme);
        }
        #endregion

        #region IDisposable implementation
        /// <summary>
        /// Releases the COM reference once; a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (m_scheme != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_scheme);
                m_scheme = null;
            }
        }
        #endregion
    }
}
