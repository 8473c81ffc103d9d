using System;
using SKETCHLib;
using DB.Api.Utility;
using DB.Api.Collections;
using DB.Api.Helpers;

namespace DB.Api
{
    /// <summary>
    /// The <c>HvacSubLoop</c> class contains all settings applied to HVAC loop.
    /// </summary>
    /// <remarks>
    /// Since 3.3.0
    /// </remarks>
    public class HvacSubLoop : IDisposable
    {
        /// <summary>
        /// Private member
        /// </summary>
        private SketchDHVACSubLoop m_hvacSubLoop;

        #region Properties
        /// <summary>
        /// Gets the <c>HvacComponents</c> list.
        /// </summary>
        public HvacComponents Components
        {
            // Each read builds a new component collection over this subloop.
            get { return new HvacComponents(m_hvacSubLoop); }
        }

        /// <summary>
        /// Gets the HVAC component selected in Studio.
        /// </summary>
        public HvacComponent SelectedComponent
        {
            get
            {
                // Null means no component is selected in the subloop at the moment.
                SketchDHVACComponent component = m_hvacSubLoop.GetSelectedComponent();
                if (component == null)
                {
                    return null;
                }
                return new HvacComponent(component);
            }
        }

        /// <summary>
        /// Gets the HVAC loop to which this subloop belongs.
        /// </summary>
        public HvacLoop ParentLoop
        {
            get
            {
                // Null is passed through when the subloop has no parent loop.
                SketchDHVACLoop loop = m_hvacSubLoop.GetParentLoop();
                if (loop == null)
                {
                    return null;
                }
                return new HvacLoop(loop);
            }
        }

        /// <summary>
        /// Gets the HVAC subloop type.
        /// </summary>
        public HvacLoopType LoopType
        {
            // The subloop type is read as the loop type enum and cast without validation.
            get { return (HvacLoopType)m_hvacSubLoop.GetType(); }
        }
        #endregion

        #region Internal region
        /// <summary>
        /// Gets the internal <c>SketchDHVACSubLoop</c> object.
        /// </summary>
        internal SketchDHVACSubLoop SketchObject
        {
            get { return m_hvacSubLoop; }
        }

        /// <summary>
        /// Initialize a new instance of the <c>HvacSubLoop</c> class using an internal <c>SketchDHVACSubLoop</c>.
        /// </summary>
        internal HvacSubLoop(SketchDHVACSubLoop skSubloop)
        {
            // Null is rejected so the members can use the subloop object without checks.
            Param.ThrowIfNull(skSubloop);
            m_hvacSubLoop = skSubloop;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Gets the value of the parameter in the attribute specified by <paramref name="attributeName"/>.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <returns>The parameter in the attribute specified by attributeName.</returns>
        public string GetAttribute(string attributeName)
        {
            return AttributeOperations.GetAttribute(attributeName, m_hvacSubLoop);
        }

        /// <summary>
        /// Gets the value of the parameter in the attribute specified by <paramref name="attributeName"/> as an integer.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <returns>The parameter in the attribute specified by attributeName as an integer.</returns>
        public int GetAttributeAsInt(string attributeName)
        {
            return AttributeOperations.GetAttributeAsInt(attributeName, m_hvacSubLoop);
        }

        /// <summary>
        /// Gets the value of the parameter in the attribute specified by <paramref name="attributeName"/> as a double.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <returns>The parameter in the attribute specified by attributeName as a double.</returns>
        public double GetAttributeAsDouble(string attributeName)
        {
            return AttributeOperations.GetAttributeAsDouble(attributeName, m_hvacSubLoop);
        }

        /// <summary>
        /// Sets the value of an attribute.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <param name="value">Attribute value to set</param>
        public void SetAttribute(string attributeName, string value)
        {
            AttributeOperations.SetAttribute(attributeName, value, m_hvacSubLoop);
        }

        /// <summary>
        /// Deletes an HVAC component.
        /// </summary>
        /// <param name="handle">Unique identifier of the component (obtained with the GetHandle function)</param>
        /// <returns><c>true</c> if the HVAC component is deleted successfully, <c>false</c> otherwise.</returns>
        /// <remarks>
        /// This function can only be used inside the compile event of the generative model.
        /// The supported event is <c>DHVACCompile</c>.
        /// </remarks>
        public bool DeleteComponent(int handle)
        {
            // Zero from the tool is reported as false, including calls made outside the compile
            // event.
            return m_hvacSubLoop.DeleteComponentByHandle(handle) != 0;
        }

        /// <summary>
        /// Removes all disconnected HVAC components.
        /// </summary>
        /// <remarks>
        /// This function can only be used inside the compile event of the generative model.
        /// The supported event is <c>DHVACCompile</c>.
        /// </remarks>
        public void DeleteDisconnectedComponents()
        {
            // No result is returned, so callers cannot tell how many components were removed.
            m_hvacSubLoop.DeleteDisconnectedComponents();
        }
        #endregion

        #region IDisposable implementation
        /// <summary>
        /// Releases the COM reference once and clears the field; a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (m_hvacSubLoop != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_hvacSubLoop);
                m_hvacSubLoop = null;
            }
        }
        #endregion
    }
}
