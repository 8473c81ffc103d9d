using System;

using SKETCHLib;
using DB.Api.Collections;

namespace DB.Api
{
    /// <summary>
    /// Class representing a ComponentBlock in the SyraTix model.
    /// </summary>
    public class ComponentBlock : IDisposable
    {
        #region Constants
        /// <summary>
        /// Passed as the vertex limit to the engine's polygon query, so no polygon is cut short by
        /// a smaller cap.
        /// </summary>
        private const int               MaxVerts    = Int32.MaxValue;
        #endregion

        #region Constructors
        /// <summary>
        /// Wraps an engine component block and owns that reference until Dispose releases it. A
        /// null block is rejected here, so every member can use it without a check.
        /// </summary>
        internal ComponentBlock(
            SketchDComponentBlock   skBlock)
        {
            Utility.Param.ThrowIfNull(skBlock);
            m_skBlock   = skBlock;
        }
        #endregion

        #region Properties - Public
        /// <summary>
        /// The Surfaces owned by this ComponentBlock.
        /// </summary>
        public ComponentBlockSurfaces   Surfaces
        {
            // Each read builds a new collection over the same engine block, so callers should keep
            // the result rather than read the property in a loop.
            get { return new ComponentBlockSurfaces(m_skBlock); }
        }

        /// <summary>
        /// Shading Polygons for this ComponentBlock.
        /// </summary>
        public Polygons                 ShadingPolygons
        {
            // The second argument selects the polygon form: 0 asks for untriangulated polygons and
            // 1 for triangulated ones. Both calls use MaxVerts as the vertex limit.
            get { return new Polygons(m_skBlock.GetEPPolygonList(MaxVerts, (int)PolyType.Polygon)); }
        }

        /// <summary>
        /// Triangulated Shading Polygons for this ComponentBlock.
        /// </summary>
        public Polygons                 ShadingPolygonsTriangulated
        {
            get { return new Polygons(m_skBlock.GetEPPolygonList(MaxVerts, (int)PolyType.TriangulatedPolygon)); }
        }

        /// <summary>
        /// Flag indicating whether this ComponentBlock has CFD Fan behaviour.
        /// </summary>
        public bool                     IsCfdFan
        {
            // The engine reports flags as numbers, and any nonzero value counts as true.
            get { return m_skBlock.IsCFDFan() != 0; }
        }

        /// <summary>
        /// Flag indicating whether this ComponentBlock is selected.
        /// </summary>
        public bool                     IsSelected
        {
            get { return m_skBlock.IsSelected() != 0; }
        }
        /// <summary>
        /// The model level index of the parent Zone.
        /// </summary>
        public int                      ParentZoneHandle
        {
            // This is a model level index, not an object. It is returned as the engine gives it,
            // with no range check.
            get { return m_skBlock.GetParentZoneHandle(); }
        }

        public ComponentBlockType       Type
        {
            // The engine's number is cast straight to the enum. A value with no matching member
            // still casts, so a switch on Type should have a default branch.
            get { return (ComponentBlockType)m_skBlock.GetComponentBlockType(); }
        }
        #endregion

        #region Properties - Internal
        /// <summary>
        /// Gives other wrappers the raw engine object. It becomes null after Dispose, so it must
        /// not be used once the block is released.
        /// </summary>
        internal SketchDComponentBlock  SketchObject
        {
            get { return m_skBlock; }
        }
        #endregion

        #region Methods - Public
        /// <summary>
        /// Set or add an attribute for this ComponentBlock object.
        /// </summary>
        /// <param name="attributeName">The name of the attribute.</param>
        /// <param name="value">The value of the attribute.</param>
        /// <returns>Return true if the setting was successful, or false otherwise.</returns>
        public bool SetAttribute(
            string          attributeName,
            string          value)
        {
            // Unlike the surface version, this returns the helper's success flag so callers can
            // tell whether the write took effect.
            return Helpers.AttributeOperations.SetAttribute(attributeName, value, m_skBlock);
        }

        /// <summary>
        /// Get the value of an attribute.
        /// </summary>
        /// <param name="attributeName">The name of the attribute.</param>
        /// <returns>Return the attribute or an empty string.</returns>
        public string GetAttribute(
            string attributeName)
        {
            return Helpers.AttributeOperations.GetAttribute(attributeName, m_skBlock);
        }

        /// <summary>
        /// Get the value of an attribute as an integer.
        /// </summary>
        /// <param name="attributeName">The name of the attribute.</param>
        /// <returns>Return the integer attribute or an integer 0.</returns>
        public int GetAttributeAsInt(
            string attributeName)
        {
            return Helpers.AttributeOperations.GetAttributeAsInt(attributeName, m_skBlock);
        }

        /// <summary>
        /// Get the value of an attribute as a double.
        /// </summary>
        /// <param name="attributeName">The name of the attribute.</param>
        /// <returns>Return the double attribute or a double 0.</returns>
        public double GetAttributeAsDouble(
            string attributeName)
        {
            return Helpers.AttributeOperations.GetAttributeAsDouble(attributeName, m_skBlock);
        }

        /// <summary>
        /// Get the value of an attribute as an integer.
        /// </summary>
        /// <param name="attributeName">The name of the attribute.</param>
        /// <returns>Return the attribute's integer value.</returns>
        public int GetIntegerAttribute(
            string attributeName)
        {
            return Helpers.AttributeOperations.GetIntegerAttribute(attributeName, m_skBlock);
        }

        /// <summary>
        /// Get a DataObject for the specified attribute.
        /// </summary>
        /// <param name="attributeName">The name of the attribute.</param>
        /// <returns>Return a DataObject object.</returns>
        public DataObject GetAttributeDataObject(
            string attributeName)
        {
            return Helpers.AttributeOperations.GetAttributeDataObject(attributeName, m_skBlock);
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
            return Helpers.AttributeOperations.IsAttributeTrue(attributeName, m_skBlock);
        }

        /// <summary>
        /// Update the appearance of this ComponentBlock and all attached objects.
        /// </summary>
        public void Update()
        {
            m_skBlock.UpdateComponentBlock();
        }

        /// <summary>
        /// Select one of the ComponentBlockSurfaces of this ComponentBlock.
        /// </summary>
        /// <param name="surfaceIndex">The index of the surface within the component block</param>
        public bool SelectSurface(
            int surfaceIndex)
        {
            // Returns true only when the engine reports a nonzero result for this index. The index
            // is not checked here.
            return m_skBlock.SelectSurface(surfaceIndex) != 0;
        }
        #endregion

        #region Methods - IDisposable
        /// <summary>
        /// Release the Sketch COM object.
        /// </summary>
        public void Dispose()
        {
            // The null check makes a second Dispose call do nothing. After disposal every other
            // member fails because the reference is null.
            if (m_skBlock != null)
            {
                // ReleaseComObject decrements the runtime wrapper's reference count. Any other
                // wrapper holding the same engine object also loses it once that count reaches
                // zero.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skBlock);
                m_skBlock   = null;
            }
        }
        #endregion

        #region Members
        private SketchDComponentBlock   m_skBlock;
        #endregion
    }
}
