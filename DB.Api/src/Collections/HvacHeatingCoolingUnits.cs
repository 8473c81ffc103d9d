/*
 * Exposes the heating and cooling units of an HVAC zone group as a read-only list of
 * HvacComponent, reading the count and each unit from the COM group on demand. Unlike the
 * dynamic-backed collections, the field is strongly typed, so its calls are bound at compile time.
 */
using System;
using System.Collections.Generic;

namespace DB.Api.Collections
{
    public class HvacHeatingCoolingUnits : IReadOnlyList<HvacComponent>, IDisposable
    {
        private SKETCHLib.SketchDHVACZoneGroup m_skHvacZoneGroup;

        public HvacComponent this[int index]
        {
            get
            {
                // Each read yields a fresh wrapper, and a null from the group becomes a null
                // element.
                SKETCHLib.SketchDHVACComponent skHVAC = m_skHvacZoneGroup.GetHeatingCoolingUnitByIndex(index);

                if (skHVAC == null)
                    return null;

                return new HvacComponent(skHVAC);
            }
        }

        public int Count
        {
            get
            {
                if (m_skHvacZoneGroup != null)
                    return m_skHvacZoneGroup.GetNumberOfHeatingCoolingUnits();
                else
                    return 0;
            }
        }

        public IEnumerator<HvacComponent> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal HvacHeatingCoolingUnits(SKETCHLib.SketchDHVACZoneGroup skHvacZone)
        {
            m_skHvacZoneGroup = skHvacZone;
        }

        public void Dispose()
        {
            // Releases the group given to the constructor; with the field then null, Count reports
            // 0 and a second Dispose is skipped.
            if (m_skHvacZoneGroup != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skHvacZoneGroup);
                m_skHvacZoneGroup = null;
            }
        }
    }
}
