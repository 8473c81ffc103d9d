/*
 * Wraps native HVAC zone and zone-group objects from the sketch library so callers can read their
 * components, linked building zone, zone lists and attributes. Each wrapper holds one COM
 * reference handed to an internal constructor, which rejects null through Param.ThrowIfNull.
 * Properties that return other model objects build a fresh wrapper on every read, or return null
 * when the native call returns null. Dispose releases the COM reference and clears the field, so
 * any member used afterwards dereferences null and throws.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DB.Api.Collections;
using DB.Api.Extensions;
using DB.Api.Helpers;
using DB.Api.Utility;
using SKETCHLib;

namespace DB.Api
{
    public class HvacZone : IDisposable
    {
        /// <summary>
        /// Set once by the constructor and cleared by Dispose; every member reads through it.
        /// </summary>
        private SketchDHVACZone m_skHvacZone;

        /// <summary>
        /// Each read wraps the same native zone in a new collection object, so two reads never
        /// return the same instance.
        /// </summary>
        public HvacComponents Components => new HvacComponents(m_skHvacZone);

        public HvacComponent SelectedComponent
        {
            get
            {
                SketchDHVACComponent result = m_skHvacZone.GetSelectedComponent();

                // A null native result means no component is selected and is passed on as null
                // rather than as an empty wrapper.
                return result == null ? null : new HvacComponent(result);
            }
        }

        public Zone BuildingZone
        {
            get
            {
                SketchDZone result = m_skHvacZone.GetBuildingZone();

                return result == null ? null : new Zone(result);
            }
        }

        internal SketchDHVACZone SketchObject => m_skHvacZone;

        internal HvacZone(SketchDHVACZone skZone)
        {
            Param.ThrowIfNull(skZone);

            m_skHvacZone = skZone;
        }

        public string GetAttribute(string attributeName) => AttributeOperations.GetAttribute(attributeName, m_skHvacZone);

        public int GetAttributeAsInt(string attributeName) => AttributeOperations.GetAttributeAsInt(attributeName, m_skHvacZone);

        public double GetAttributeAsDouble(string attributeName) => AttributeOperations.GetAttributeAsDouble(attributeName, m_skHvacZone);

        public void SetAttribute(string attributeName, string value) => AttributeOperations.SetAttribute(attributeName, value, m_skHvacZone);

        public void Dispose()
        {
            // The null check makes a second Dispose call a no-op instead of releasing the COM
            // object twice.
            if (m_skHvacZone != null)
            {
                Marshal.ReleaseComObject(m_skHvacZone);
                m_skHvacZone = null;
            }
        }
    }

    public class HvacZoneGroup : IDisposable
    {
        private SketchDHVACZoneGroup m_skHvacZoneGroup;

        public HvacZones Zones => new HvacZones(m_skHvacZoneGroup);

        public HvacHeatingCoolingUnits HeatingCoolingUnits => new HvacHeatingCoolingUnits(m_skHvacZoneGroup);

        /// <summary>
        /// Zone names travel as one comma-separated string in both directions: the getter splits it
        /// with SplitOrEmpty and the setter joins the given names, so ["Z1","Z2"] is sent as
        /// "Z1,Z2".
        /// </summary>
        public IEnumerable<string> ZoneList
        {
            get
            {
                string zoneList = m_skHvacZoneGroup.GetZoneList();

                return zoneList.SplitOrEmpty(',');
            }
            set
            {
                Param.ThrowIfNull(value);

                string toSet = string.Join(",", value);
                
                // A zero result from UpdateZoneList means the native side refused the list, which
                // surfaces as ArgumentException; an empty sequence is sent as an empty string.
                if (m_skHvacZoneGroup.UpdateZoneList(toSet) == 0)
                {
                    throw new ArgumentException("Unable to set zone list");
                }
            }
        }

        public IEnumerable<string> AvailableZones
        {
            get
            {
                string availableZones = m_skHvacZoneGroup.GetAvailableZoneList();

                return availableZones.SplitOrEmpty(',');
            }
        }

        public string Name => m_skHvacZoneGroup.GetName();

        public int Handle => m_skHvacZoneGroup.GetHandle();

        public HvacZone SelectedZone
        {
            get
            {
                SketchDHVACZone result = m_skHvacZoneGroup.GetSelectedZone();

                return result == null ? null : new HvacZone(result);
            }
        }

        internal SketchDHVACZoneGroup SketchObject => m_skHvacZoneGroup;

        internal HvacZoneGroup(SketchDHVACZoneGroup skGroup)
        {
            Param.ThrowIfNull(skGroup);

            m_skHvacZoneGroup = skGroup;
        }

        public string GetAttribute(string attributeName) => AttributeOperations.GetAttribute(attributeName, m_skHvacZoneGroup);

        public int GetAttributeAsInt(string attributeName) => AttributeOperations.GetAttributeAsInt(attributeName, m_skHvacZoneGroup);

        public double GetAttributeAsDouble(string attributeName) => AttributeOperations.GetAttributeAsDouble(attributeName, m_skHvacZoneGroup);

        public void SetAttribute(string attributeName, string value) => AttributeOperations.SetAttribute(attributeName, value, m_skHvacZoneGroup);

        public void UpdateAttributeData() => m_skHvacZoneGroup.UpdateAttributeData();

        public void Dispose()
        {
            if (m_skHvacZoneGroup != null)
            {
                Marshal.ReleaseComObject(m_skHvacZoneGroup);
                m_skHvacZoneGroup = null;
            }
        }
    }
}
