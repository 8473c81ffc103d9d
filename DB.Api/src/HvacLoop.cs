using System;
using System.Collections.Generic;
using System.Linq;
using DB.Api.Utility;
using DB.Api.Collections;
using SKETCHLib;
using DB.Api.Extensions;
using DB.Api.Helpers;

namespace DB.Api
{
    /// <summary>
    /// The <c>HvacLoop</c> class contain all settings applied to HVAC systems in the design.
    /// </summary>
    /// <remarks>
    /// Since 3.3.0
    /// </remarks>
    public class HvacLoop : IDisposable
    {
        /// <summary>
        /// Private member
        /// </summary>
        private SketchDHVACLoop m_skLoop;

        #region Properties
        /// <summary>
        /// Get the <c>HvacOperationSchemes</c> list assigned to this loop.
        /// </summary>
        public HvacOperationSchemes OperationSchemes
        {
            // A new collection is built on each read, bound to this loop.
            get { return new HvacOperationSchemes(m_skLoop); }
        }

        /// <summary>
        /// Gets a list of PlantEquipmentOperation objects that make up the plant operation equipment.
        /// </summary>
        public IEnumerable<string> PlantOperationEquipment
        {
            get
            {
                var list = m_skLoop.GetOperationEquipmentList();
                // Unlike zone lists, equipment lists are separated by semicolons.
                return list.SplitOrEmpty(';');
            }
        }

        /// <summary>
        /// Gets the HVAC loop VRF air-conditioner outdoor unit.
        /// </summary>
        public HvacComponent VfrAirConditioner
        {
            get
            {
                // Null is returned when the loop has no such outdoor unit.
                SketchDHVACComponent component = m_skLoop.GetVRFAirConditioner();
                if (component == null)
                {
                    return null;
                }
                return new HvacComponent(component);
            }
        }

        /// <summary>
        /// Gets the HVAC loop demand side subloop.
        /// </summary>
        public HvacSubLoop DemandSubLoop
        {
            get
            {
                SketchDHVACSubLoop subloop = m_skLoop.GetDemandSubLoop();
                if (subloop == null)
                {
                    return null;
                }
                return new HvacSubLoop(subloop);
            }
        }

        /// <summary>
        /// Gets the HVAC loop supply side subloop.
        /// </summary>
        public HvacSubLoop SupplySubLoop
        {
            get
            {
                SketchDHVACSubLoop subloop = m_skLoop.GetSupplySubLoop();
                if (subloop == null)
                {
                    return null;
                }
                return new HvacSubLoop(subloop);
            }
        }

        /// <summary>
        /// Gets the HVAC loop type.
        /// </summary>
        public HvacLoopType LoopType
        {
            // The raw type value is cast directly to the enum without validation.
            get { return (HvacLoopType)m_skLoop.GetType(); }
        }

        /// <summary>
        /// Gets the HVAC loop's plant loop type.
        /// </summary>
        public HvacPlantLoopType PlantLoopType
        {
            get { return (HvacPlantLoopType)m_skLoop.GetPlantLoopType(); }
        }

        /// <summary>
        /// Gets whether this loop has a fixed loop temperature.
        /// </summary>
        /// <remarks>
        /// Returns if this loop is a loop with a fixed supply temperature setting or a variable supply temperature setting. 
        /// A fixed supply temperature setting generates constant temperature water. 
        /// A variable supply temperature setting automatically adjusts the supply temperature according to the outdoor air temperature.
        /// </remarks>
        public HvacLoopTemperatureType LoopTemperatureType
        {
            get { return (HvacLoopTemperatureType)m_skLoop.GetLoopTemperatureType(); }
        }

        /// <summary>
        /// Returns <c>true</c> if this HVAC loop is a unitary system HVAC loop.
        /// </summary>
        public bool IsUnitarySystem
        {
            get { return (m_skLoop.IsUnitarySystem() != 0); }
        }

        /// <summary>
        /// Returns <c>true</c> if this HVAC loop is a dual duct air loop.
        /// </summary>
        public bool IsDualDuctAirLoop
        {
            get { return (m_skLoop.IsDualDuctAirLoop() != 0); }
        }

        /// <summary>
        /// Gets the unique handle for the HVAC loop.
        /// </summary>
        public int Handle
        {
            get { return m_skLoop.GetHandle(); }
        }
        #endregion

        #region Internal region
        /// <summary>
        /// Gets the internal <c>SketchDHVACLoop</c> object.
        /// </summary>
        internal SketchDHVACLoop SketchObject
        {
            get { return m_skLoop; }
        }

        /// <summary>
        /// Initialize a new instance of the <c>HvacLoop</c> class using an internal <c>SketchDHVACLoop</c>.
        /// </summary>
        internal HvacLoop(SketchDHVACLoop skLoop)
        {
            Param.ThrowIfNull(skLoop);
            m_skLoop = skLoop;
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
            return AttributeOperations.GetAttribute(attributeName, m_skLoop);
        }

        /// <summary>
        /// Gets the value of the parameter in the attribute specified by <paramref name="attributeName"/> as an integer.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <returns>The parameter in the attribute specified by attributeName as an integer.</returns>
        public int GetAttributeAsInt(string attributeName)
        {
            return AttributeOperations.GetAttributeAsInt(attributeName, m_skLoop);
        }

        /// <summary>
        /// Gets the value of the parameter in the attribute specified by <paramref name="attributeName"/> as a double.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <returns>The parameter in the attribute specified by attributeName as a double.</returns>
        public double GetAttributeAsDouble(string attributeName)
        {
            return AttributeOperations.GetAttributeAsDouble(attributeName, m_skLoop);
        }

        /// <summary>
        /// Sets the value of an attribute.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <param name="value">Attribute value to set</param>
        public void SetAttribute(string attributeName, string value)
        {
            AttributeOperations.SetAttribute(attributeName, value, m_skLoop);
        }

        /// <summary>
        /// Gets whether it is possible to update the value of the given attribute.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <returns><c>true</c> if one can update the value of the given attribute, <c>false</c> otherwise</returns>
        public bool IsAttributeEditable(string attributeName)
        {
            // No null check is made here, so a null name goes straight to the COM call.
            return (m_skLoop.IsEditableAttribute(attributeName) != 0);
        }

        /// <summary>
        /// Updates Attribute Data modified
        /// </summary>
        public void UpdateAttributeData()
        {
            m_skLoop.UpdateAttributeData();
        }

        /// <summary>
        /// Creates a connection with preset components.
        /// </summary>
        /// <param name="handle">Handle</param>
        /// <returns><c>true</c> if successful, otherwise <c>false</c></returns>
        /// <remarks>
        /// You have to execute this function before any user operations.
        /// </remarks>
        public bool AutoConnectLoop(int handle)
        {
            // A zero return from the tool is reported as false.
            return (m_skLoop.AutoConnectLoop(handle) != 0);
        }

        /// <summary>
        /// Sets the number of operation schemes.
        /// </summary>
        /// <param name="n">The number of operation schemes</param>
        /// <remarks>
        /// Currently, the only available loop type that supports setting multiple operation schemes is the unitary air system.
        /// <para>
        ///     All preset operation schemes are deleted when using this function.
        /// </para>
        /// </remarks>
        public void SetNumberOfOperationSchemes(int n)
        {
            // The count is passed through unchecked; existing schemes are replaced, as the remarks
            // say.
            m_skLoop.SetNumberOfOperationSchemes(n);
        }

        /// <summary>
        /// Gets a component list of the equipment for the operation scheme and the operation range specified by <paramref name="schemeIdx"/> and <paramref name="rangeIdx"/> respectively.
        /// </summary>
        /// <param name="schemeIdx">Operation scheme index</param>
        /// <param name="rangeIdx">Operation range index</param>
        /// <returns>A component list.</returns>
        public IEnumerable<string> GetOperationSchemeEquipment(int schemeIdx, int rangeIdx)
        {
            var list = m_skLoop.GetOperationSchemeEquipmentList(schemeIdx, rangeIdx);
            // Semicolon-separated, the same format SetOperationSchemeEquipment writes.
            return list.SplitOrEmpty(';');
        }

        /// <summary>
        /// Sets a component list of the equipment for the operation scheme and the operation range specified by 
        /// <paramref name="schemeIdx"/> and <paramref name="rangeIdx"/> respectively.
        /// </summary>
        /// <param name="schemeIdx">Operation scheme index</param>
        /// <param name="rangeIdx">Operation range index</param>
        /// <param name="equipmentList">A list of component names</param>
        /// <returns><c>true</c> if set successfully, otherwise, false</returns>
        public bool SetOperationSchemeEquipment(int schemeIdx, int rangeIdx, IEnumerable<string> equipmentList)
        {
            Param.ThrowIfNull(equipmentList);

            // An empty list returns false without calling the tool, so this method can never clear
            // the equipment of a range.
            if (equipmentList.Count() > 0)
            {
                // Names are joined with semicolons, so a name holding a semicolon would split on
                // the next read.
                var list = string.Join(";", equipmentList);
                return m_skLoop.SetOperationSchemeEquipmentList(schemeIdx, rangeIdx, list) != 0;
            }
            return false;
        }
        #endregion

        #region IDisposable implementation
        /// <summary>
        /// Releases the COM reference once; the field is cleared so repeat calls are harmless.
        /// </summary>
        public void Dispose()
        {
            if (m_skLoop != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skLoop);
                m_skLoop = null;
            }
        }
        #endregion
    }
}
