using System;
using System.Runtime.InteropServices;

namespace DB.Api
{
    /// <summary>
    /// Represents a GBXML Window Type.
    /// </summary>
    public class GbXmlWindowType : IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Unlike the other wrappers, this field does not use the m_sk prefix; it is set to null by
        /// Dispose, so every getter throws after disposal.
        /// </summary>
        private SKETCHLib.SketchDGBXMLWindowType m_windowType;

        #endregion

        #region Public Properties

        /// <summary>
        /// The solar heat gain coefficients of the window type.
        /// </summary>
        public Collections.GbXmlSolarHeatGainCoefficients SolarHeatGainCoefficients
        {
            get
            {
                // Each read creates a new coefficient collection over the same COM window type.
                return new Collections.GbXmlSolarHeatGainCoefficients(m_windowType);
            }
        }

        /// <summary>
        /// The ID of the window type.
        /// </summary>
        public string Id
        {
            get
            {
                return m_windowType.GetID();
            }
        }

        /// <summary>
        /// The name of the window type.
        /// </summary>
        public string Name
        {
            get
            {
                return m_windowType.GetName();
            }
        }

        /// <summary>
        /// The description of the window type.
        /// </summary>
        public string Description
        {
            get
            {
                return m_windowType.GetDescription();
            }
        }

        /// <summary>
        /// The UValue of the window type.
        /// </summary>
        public double UvValue
        {
            get
            {
                return m_windowType.GetUValue();
            }
        }

        /// <summary>
        /// The transmittance of the window type.
        /// </summary>
        public double Transmittance
        {
            get
            {
                return m_windowType.GetTransmittance();
            }
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// The underlying SyraTix Object.
        /// </summary>
        internal SKETCHLib.SketchDGBXMLWindowType SketchObject
        {
            get
            {
                return m_windowType;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new instance of the GBXMLWindowType class.
        /// </summary>
        /// <param name="skWindowType">The underlying SketchDGBXMLWindowType object.</param>
        internal GbXmlWindowType(SKETCHLib.SketchDGBXMLWindowType skWindowType)
        {
            // Rejects a null COM object at construction, so a window-type wrapper always starts
            // out valid.
            Utility.Param.ThrowIfNull(skWindowType);

            m_windowType = skWindowType;
        }

        #endregion

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Makes Dispose safe to call repeatedly; coefficient collections obtained earlier
            // refer to the COM object released here.
            if (m_windowType != null)
            {
                Marshal.ReleaseComObject(m_windowType);
                m_windowType = null;
            }
        }
    }
}
