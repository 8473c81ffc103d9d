using System;
using System.Collections.Generic;
using SKETCHLib;
using DB.Api.Utility;
using DB.Api.Collections;
using DB.Api.Extensions;
using DB.Api.Helpers;

namespace DB.Api
{
    /// <summary>
    /// The <c>HvacComponent</c> class contains all settings applied to HVAC system component in the design.
    /// </summary>
    /// <remarks>
    /// Since 3.3.0
    /// </remarks>
    public class HvacComponent : IDisposable
    {
        /// <summary>
        /// Private member
        /// </summary>
        private SketchDHVACComponent m_skComponent;

        #region Properties
        /// <summary>
        /// Get the <c>HvacSubComponents</c> list
        /// </summary>
        public HvacSubComponents SubComponents
        {
            // Each read builds a new collection over the same underlying component, so two reads
            // never share state.
            get { return new HvacSubComponents(m_skComponent); }
        }

        /// <summary>
        /// Get or set the zone handle list.
        /// </summary>
        public IEnumerable<string> Zones
        {
            get
            {
                // The zone list comes back as one comma-separated string of handles; an empty or
                // missing string gives an empty sequence instead of a single blank entry.
                var zones = m_skComponent.GetZoneList();
                return zones.SplitOrEmpty(',');
            }
            set
            {
                Param.ThrowIfNull(value);
                // Handles are joined with commas to match the format the getter splits, so a
                // handle that itself holds a comma would be read back as two entries.
                var zones = string.Join(",", value);
                // A zero return from the underlying call means the list was rejected; it becomes
                // an exception so a failed assignment is never silent.
                if (m_skComponent.UpdateZoneList(zones) == 0)
                {
                    throw new ArgumentException("Unable to set zone list");
                }
            }
        }

        /// <summary>
        /// Gets a list of available zone handles that can be set as properties.
        /// </summary>
        public IEnumerable<string> AvailableZones
        {
            get
            {
                var zones = m_skComponent.GetAvailableZoneList();
                // Same comma-separated format as Zones, so these values can be assigned to Zones
                // unchanged.
                return zones.SplitOrEmpty(',');
            }
        }

        /// <summary>
        /// Gets or sets the HVAC component system type.
        /// </summary>
        public HvacComponentType ComponentType
        {
            // The raw integer is cast straight to the enum, so an unknown value from the tool
            // yields an undefined enum member rather than an error.
            get { return (HvacComponentType)m_skComponent.GetType(); }
            set { m_skComponent.SetType((int)value); }
        }

        /// <summary>
        /// Gets or sets the heating priority equipment order using natural numbers beginning with 1.
        /// </summary>
        public int HeatingPriority
        {
            get { return m_skComponent.GetHeatingPriority(); }
            set
            {
                // Zero from the setter signals failure, for example a priority outside the
                // accepted range, and is turned into an exception.
                if (m_skComponent.SetHeatingPriority(value) == 0)
                {
                    throw new ArgumentException("Failed to set heating priority");
                }
            }
        }

        /// <summary>
        /// Gets or sets the cooling priority equipment order using natural numbers beginning with 1.
        /// </summary>
        public int CoolingPriority
        {
            get { return m_skComponent.GetCoolingPriority(); }
            set
            {
                // Same failure rule as the heating priority: a zero return throws.
                if (m_skComponent.SetCoolingPriority(value) == 0)
                {
                    throw new ArgumentException("Failed to set cooling priority");
                }
            }
        }

        /// <summary>
        /// Gets the HVAC component subloop to which the component belongs.
        /// </summary>
        /// <remarks>
        /// If the HVAC component does not belong to the subloop, it returns <c>null</c>. 
        /// Use the build-in <c>PowerHVAC</c> isDisconnectedComponent function 
        /// before invoking the <c>ParentSubLoop</c> member function.
        /// </remarks>
        public HvacSubLoop ParentSubLoop
        {
            get
            {
                // A null result means the component sits in no subloop; it is passed on as null
                // rather than wrapped.
                SketchDHVACSubLoop subloop = m_skComponent.GetParentSubLoop();
                if (subloop == null)
                {
                    return null;
                }
                return new HvacSubLoop(subloop);
            }
        }

        /// <summary>
        /// Gets the HVAC parent component of this component.
        /// </summary>
        /// <remarks>
        /// For example, if the component has <c>DX_COIL</c> as a subcomponent, the subcomponent returns the parent. 
        /// The <c>ParentComponent</c> member function returns <c>null</c> when there are no parent components.
        /// </remarks>
        public HvacComponent ParentComponent
        {
            get
            {
                // Only a non-null parent is wrapped, since the constructor throws on null.
                SketchDHVACComponent parent = m_skComponent.GetParentComponent();
                if (parent == null)
                {
                    return null;
                }
                // Each call returns a new wrapper around the parent, so wrappers from separate
                // calls are distinct objects even for the same parent.
                return new HvacComponent(parent);
            }
        }

        /// <summary>
        /// Gets the HVAC subcomponent that is currently selected in Studio.
        /// </summary>
        /// <remarks>
        /// This allows to get the currently selected subcomponent in a GenerativeComponent.
        /// Returns <c>null</c> if no subcomponent is currently selected.
        /// </remarks>
        public HvacComponent SelectedSubComponent
        {
            get
            {
                // Null means no subcomponent is selected at the moment; the result can differ
                // between calls as the selection changes.
                SketchDHVACComponent subComponent = m_skComponent.GetSelectedSubComponent();
                if (subComponent == null)
                {
                    return null;
                }
                return new HvacComponent(subComponent);
            }
        }

        /// <summary>
        /// Gets the HVAC loop to which the component connects thermally.
        /// </summary>
        public HvacLoop ConnectingPlantLoop
        {
            get
            {
                // Null is passed through for a component with no thermal link to a plant loop.
                SketchDHVACLoop plantLoop = m_skComponent.GetConnectingPlantLoop();
                if (plantLoop == null)
                {
                    return null;
                }
                return new HvacLoop(plantLoop);
            }
        }

        /// <summary>
        /// Gets air loop to which the component connects thermally.
        /// </summary>
        /// <remarks>
        /// Returns <c>null</c> if the component does not connect thermally to an air loop.
        /// </remarks>
        public HvacLoop ConnectingAirLoop
        {
            get
            {
                SketchDHVACLoop airloop = m_skComponent.GetConnectingAirLoop();
                if (airloop == null)
                {
                    return null;
                }
                return new HvacLoop(airloop);
            }
        }

        /// <summary>
        /// Gets or sets the plenum zone handle of the component.
        /// </summary>
        public int PlenumZoneHandle
        {
            get { return m_skComponent.GetPlenumZoneHandle(); }
            // The return of the underlying setter is ignored, so an invalid handle does not raise
            // an error here.
            set { m_skComponent.SetPlenumZoneHandle(value); }
        }

        /// <summary>
        /// Gets whether or not the component contains a water heating coil.
        /// </summary>
        public bool ContainsWaterHeatingCoil
        {
            // The underlying call returns an integer flag; any non-zero value counts as true.
            get { return (m_skComponent.ContainsWaterHeatingCoil() != 0); }
        }

        /// <summary>
        /// Gets whether or not the component is preheat or precool coil from an air loop.
        /// </summary>
        public bool IsAhuPreTreatmentComponent
        {
            get { return (m_skComponent.IsAHUPreTreatmentComponent() != 0); }
        }

        /// <summary>
        /// Gets HVAC loop component type.
        /// </summary>
        /// <remarks>
        /// Available types are <c>HvacLoopType.HotWater</c>, <c>HvacLoopType.ChilledWater</c>, 
        /// <c>HvacLoopType.CondenserWater</c>, and <c>HvacLoopType.DHW</c>.
        /// </remarks>
        public HvacLoopType LoopType
        {
            // The returned value is cast directly, so values outside the listed loop types are not
            // filtered.
            get { return (HvacLoopType)m_skComponent.GetLoopType(); }
        }

        /// <summary>
        /// Gets the unique handle for the component.
        /// </summary>
        public int Handle
        {
            get { return m_skComponent.GetHandle(); }
        }

        /// <summary>
        /// Gets AHU fan type component.
        /// </summary>
        public HvacFanType AhuFanType
        {
            get { return (HvacFanType)m_skComponent.GetAHUFanType(); }
        }
        #endregion

        #region Internal region
        /// <summary>
        /// Gets the internal <c>SketchDHVACComponent</c> object.
        /// </summary>
        internal SketchDHVACComponent SketchObject
        {
            // Hands out the live COM object; after Dispose this returns null.
            get { return m_skComponent; }
        }

        /// <summary>
        /// Initialize a new instance of the <c>HvacComponent</c> class using an internal <c>SketchDHVACComponent</c>.
        /// </summary>
        internal HvacComponent(SketchDHVACComponent skComponent)
        {
            // Rejecting null here lets every member call the COM object without its own null
            // check.
            Param.ThrowIfNull(skComponent);
            m_skComponent = skComponent;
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
            return AttributeOperations.GetAttribute(attributeName, m_skComponent);
        }

        /// <summary>
        /// Gets the value of the parameter in the attribute specified by <paramref name="attributeName"/> as an integer.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <returns>The parameter in the attribute specified by attributeName as an integer.</returns>
        public int GetAttributeAsInt(string attributeName)
        {
            return AttributeOperations.GetAttributeAsInt(attributeName, m_skComponent);
        }

        /// <summary>
        /// Gets the value of the parameter in the attribute specified by <paramref name="attributeName"/> as a double.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <returns>The parameter in the attribute specified by attributeName as a double.</returns>
        public double GetAttributeAsDouble(string attributeName)
        {
            return AttributeOperations.GetAttributeAsDouble(attributeName, m_skComponent);
        }

        /// <summary>
        /// Sets the value of an attribute.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <param name="value">Attribute value to set</param>
        public void SetAttribute(string attributeName, string value)
        {
            AttributeOperations.SetAttribute(attributeName, value, m_skComponent);
        }

        /// <summary>
        /// Updates Attribute Data modified
        /// </summary>
        public void UpdateAttributeData()
        {
            m_skComponent.UpdateAttributeData();
        }

        /// <summary>
        /// Gets whether it is possible to update the value of the given attribute.
        /// </summary>
        /// <param name="attributeName">Attribute name</param>
        /// <returns><c>true</c> if one can update the value of the given attribute, <c>false</c> otherwise</returns>
        public bool IsAttributeEditable(string attributeName)
        {
            // Null is rejected here before the COM call, unlike the loop version of this method.
            Param.ThrowIfNull(attributeName);

            return (m_skComponent.IsEditableAttribute(attributeName) != 0);
        }

        /// <summary>
        /// Sets the outdoor air supply for a FCU system as on or off.
        /// </summary>
        /// <param name="isOutdoorAirSupply">Outdoor air supply</param>
        /// <returns><c>true</c> if successfully set FCU air supply, <c>false</c> otherwise</returns>
        public bool SetFanCoilUnitAirSupply(bool isOutdoorAirSupply)
        {
            // The flag is passed as a short, the form the underlying call expects.
            return m_skComponent.SetFanCoilUnitOutdoorAirSupply(Utility.Convert.ToShort(isOutdoorAirSupply)) != 0;
        }

        /// <summary>
        /// Shows the <c>HVAC Coil Controller</c> dialog box.
        /// </summary>
        /// <returns><c>true</c> if successful, otherwise <c>false</c></returns>
        /// <remarks>
        /// A coil controller must be set to control <c>Exhaust Damper</c>, <c>Mixing Box</c>, or <c>Reheat Coil</c>.
        /// Otherwise, the <c>HVAC Coil Controller</c> dialog box does not show.
        /// </remarks>
        public bool ShowCoilController()
        {
            return m_skComponent.ShowCoilController() != 0;
        }

        /// <summary>
        /// Adds a preheat coil below a DX cooling coil to an air loop component.
        /// </summary>
        /// <param name="type">HVAC heating coil type</param>
        /// <returns><c>true</c> if successfully added AHU preheat coil, <c>false</c> otherwise.</returns>
        public bool AddAhuPreHeatCoil(HvacHeatingCoilType type)
        {
            // The enum is passed as its integer value, so the enum values must match the numbering
            // the tool uses.
            return m_skComponent.AddAHUPreHeatCoil((int)type) != 0;
        }
        #endregion

        #region IDisposable implementation
        /// <summary>
        /// Releases the COM reference once; the field is cleared so a second Dispose does nothing.
        /// Any member used after Dispose will fail on the null field.
        /// </summary>
        public void Dispose()
        {
            if (m_skComponent != null)
            {
                // Other wrappers made over the same COM object share its reference count, so
                // releasing it here can affect them too.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skComponent);
                m_skComponent = null;
            }
        }
        #endregion
    }
}
