using System;

using SKETCHLib;
using DB.Api.Collections;

namespace DB.Api
{
    /// <summary>
    /// Class representing a ComponentBlockSurface in the SyraTix
    /// model.
    /// </summary>
    public class ComponentBlockSurface : IDisposable
    {
        #region Constructors
        /// <summary>
        /// Wraps one surface of a component block and owns that reference until Dispose. A null
        /// surface is rejected here.
        /// </summary>
        internal ComponentBlockSurface(
            SketchDComponentBlockSurface    skSurface)
        {
            Utility.Param.ThrowIfNull(skSurface);
            m_skSurface = skSurface;
        }
        #endregion

        #region Properties - Public
        /// <summary>
        /// A collection of Openings in the ComponentBlockSurface.
        /// </summary>
        public Openings                 Openings
        {
            // Each read builds a new Openings collection over this surface.
            get { return new Openings(m_skSurface); }
        }

        /// <summary>
        /// Like Openings, each read builds a new wrapper over the same surface.
        /// </summary>
        public HardAttributes           HardAttributes
        {
            get { return new HardAttributes(m_skSurface); }
        }

        public double                   Area
        {
            // Area, Azimuth and Tilt pass the engine's values through unchanged, with no unit
            // conversion or rounding.
            get { return m_skSurface.GetArea(); }
        }

        public double                   Azimuth
        {
            get { return m_skSurface.GetAzimuth(); }
        }

        public double                   Tilt
        {
            get { return m_skSurface.GetTilt(); }
        }

        /// <summary>
        /// The surface polygon of the surface as continuous planar vertices.
        /// </summary>
        public Polygon                  SurfacePolygon
        {
            get
            {
                // The engine can return no polygon for a surface. In that case the property yields
                // null rather than an empty Polygon, so callers must check for it.
                SketchDPolygon  polygon = m_skSurface.GetSurfacePolygon();
                if (polygon == null)
                    return null;

                return new Polygon(polygon);
            }
        }
        #endregion

        #region Properties - Internal
        /// <summary>
        /// Gives other wrappers the raw engine object. It becomes null after Dispose.
        /// </summary>
        internal SketchDComponentBlockSurface   SketchObject
        {
            get { return m_skSurface; }
        }
        #endregion

        #region Methods - Public
        /// <summary>
        /// Get the value of an attribute.
        /// </summary>
        /// <param name="attributeName">The name of the attribute.</param>
        /// <returns>Return the attribute or an empty string.</returns>
        public string GetAttribute(
            string          attributeName)
        {
            return Helpers.AttributeOperations.GetAttribute(attributeName, m_skSurface);
        }

        /// <summary>
        /// Get the value of an attribute as an integer.
        /// </summary>
        /// <param name="attributeName">The name of the attribute.</param>
        /// <returns>Return the integer attribute or an integer 0.</returns>
        public int GetAttributeAsInt(
            string attributeName)
        {
            return Helpers.AttributeOperations.GetAttributeAsInt(attributeName, m_skSurface);
        }

        /// <summary>
        /// Get the value of an attribute as a double.
        /// </summary>
        /// <param name="attributeName">The name of the attribute.</param>
        /// <returns>Return the double attribute or a double 0.</returns>
        public double GetAttributeAsDouble(
            string attributeName)
        {
            return Helpers.AttributeOperations.GetAttributeAsDouble(attributeName, m_skSurface);
        }

        /// <summary>
        /// Get the value of an attribute as an integer.
        /// </summary>
        /// <param name="attributeName">The name of the attribute.</param>
        /// <returns>Return the attribute's integer value.</returns>
        public int GetIntegerAttribute(
            string          attributeName)
        {
            return Helpers.AttributeOperations.GetIntegerAttribute(attributeName, m_skSurface);
        }

        /// <summary>
        /// Get a DataObject for the specified attribute.
        /// </summary>
        /// <param name="attributeName">The name of the attribute.</param>
        /// <returns>Return a DataObject object.</returns>
        public DataObject GetAttributeDataObject(
            string          attributeName)
        {
            return Helpers.AttributeOperations.GetAttributeDataObject(attributeName, m_skSurface);
        }

        /// <summary>
        /// Set an attribute for this ComponentBlockSurface object.
        /// </summary>
        /// <param name="attributeName">The name of the attribute.</param>
        /// <param name="value">The value of the attribute.</param>
        public void SetAttribute(
            string          attributeName,
            string          value)
        {
            // The helper's result is discarded here, so callers cannot tell whether the attribute
            // was written.
            Helpers.AttributeOperations.SetAttribute(attributeName, value, m_skSurface);
        }

        /// <summary>
        /// Return a flag which indicates whether the specified attribute's value is "true".
        /// </summary>
        /// <param name="attributeName">The name of the attribute.</param>
        /// <returns>Return true if the attribute's value is "true".</returns>
        /// <remarks>
        /// When setting attributes using the SyraTix User Interface, the user sets the value to either
        /// "true" or "false".  An attribute set using the DB API is not restricted to the standard "true" or "false" values.
        /// </remarks>
        public bool IsAttributeTrue(
            string          attributeName)
        {
            return Helpers.AttributeOperations.IsAttributeTrue(attributeName, m_skSurface);
        }
        /// <summary>
        /// Select one of the opening surfaces on this ComponentBlockSurface.
        /// </summary>
        /// <param name="index">The index of the opening within the surface</param>
        public bool SelectOpening(int index)
        {
            // Returns true only when the engine reports a nonzero result.
            return m_skSurface.SelectOpening(index) != 0;
        }
        #endregion

        #region Methods - IDisposable
        /// <summary>
        /// Release the Sketch COM object.
        /// </summary>
        public void Dispose()
        {
            // The null check makes repeated Dispose calls do nothing.
            if (m_skSurface != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skSurface);
                m_skSurface = null;
            }
        }
        #endregion

        #region Members
        private SketchDComponentBlockSurface    m_skSurface;
        #endregion
    }
}
