using System;
using System.Runtime.InteropServices;

namespace DB.Api
{
    /// <summary>
    /// Represents a GBXML Material.
    /// </summary>
    public class GbXmlMaterial : IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Set to null by Dispose, so every property read after disposal throws a
        /// NullReferenceException.
        /// </summary>
        private SKETCHLib.SketchDGBXMLMaterial m_skMaterial;

        #endregion

        #region Public Properties

        /// <summary>
        /// The ID of the material.
        /// </summary>
        public string Id
        {
            get
            {
                return m_skMaterial.GetID();
            }
        }

        /// <summary>
        /// The Name of the material.
        /// </summary>
        public string Name
        {
            get
            {
                return m_skMaterial.GetName();
            }
        }

        /// <summary>
        /// The description of the material.
        /// </summary>
        public string Description
        {
            get
            {
                return m_skMaterial.GetDescription();
            }
        }

        /// <summary>
        /// The thickness of the material.
        /// </summary>
        public double Thickness
        {
            get
            {
                // The value is passed through exactly as the tool returns it; this class applies
                // no unit conversion or rounding.
                return m_skMaterial.GetThickness();
            }
        }

        /// <summary>
        /// The R-value of the material.
        /// </summary>
        public double RValue
        {
            get
            {
                // Reads GetRVal directly; the R-value is not computed here from Thickness and
                // Conductivity, so the two need not agree.
                return m_skMaterial.GetRVal();
            }
        }

        /// <summary>
        /// The conductivity of the material.
        /// </summary>
        public double Conductivity
        {
            get
            {
                return m_skMaterial.GetConductivity();
            }
        }

        /// <summary>
        /// The density of the material.
        /// </summary>
        public double Density
        {
            get
            {
                return m_skMaterial.GetDensity();
            }
        }

        /// <summary>
        /// The specific heat capaticity of the material.
        /// </summary>
        public double SpecificHeatCapacity
        {
            get
            {
                return m_skMaterial.GetSpecificHeatCapacity();
            }
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// The underlying SyraTix Object.
        /// </summary>
        internal SKETCHLib.SketchDGBXMLMaterial SketchObject
        {
            get
            {
                return m_skMaterial;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new instance of the GBXMLMaterial class.
        /// </summary>
        /// <param name="skMaterial">The underlying SketchDGBXMLMaterial object.</param>
        internal GbXmlMaterial(SKETCHLib.SketchDGBXMLMaterial skMaterial)
        {
            // Rejects a null COM object at construction, so a material wrapper always starts out
            // valid.
            Utility.Param.ThrowIfNull(skMaterial);

            m_skMaterial = skMaterial;
        }

        #endregion

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // A second Dispose call does nothing instead of releasing the COM object twice.
            if (m_skMaterial != null)
            {
                Marshal.ReleaseComObject(m_skMaterial);
                m_skMaterial = null;
            }
        }
    }
}
