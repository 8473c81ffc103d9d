/*
 * Lists the HVAC components held by either an HVAC zone or an HVAC sub-loop, wrapping each COM
 * component in a new HvacComponent when it is read. The count and each element are fetched at
 * access time, so the list follows the COM object's current contents.
 */
using System;
using System.Collections.Generic;

namespace DB.Api.Collections
{
    public class HvacComponents : IReadOnlyList<HvacComponent>, IDisposable
    {
        /// <summary>
        /// This field is dynamic so both constructor types share one late-bound path through
        /// GetComponentFromIndex and GetNumberOfComponents.
        /// </summary>
        private dynamic m_skHvacObj;

        public HvacComponent this[int index]
        {
            get
            {
                SKETCHLib.SketchDHVACComponent skHvac = m_skHvacObj.GetComponentFromIndex(index);

                // A null from the COM call is passed through as a null element.
                if (skHvac == null)
                    return null;

                return new HvacComponent(skHvac);
            }
        }

        public int Count
        {
            get
            {
                if (m_skHvacObj != null)
                    return m_skHvacObj.GetNumberOfComponents();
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

        internal HvacComponents(SKETCHLib.SketchDHVACZone skHvacZone)
        {
            m_skHvacObj = skHvacZone;
        }

        internal HvacComponents(SKETCHLib.SketchDHVACSubLoop skHvacSubLoop)
        {
            m_skHvacObj = skHvacSubLoop;
        }

        public void Dispose()
        {
            if (m_skHvacObj != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skHvacObj);
                m_skHvacObj = null;
            }
        }
    }
}
