/*
 * Lists the zones of a perimeter block as a read-only list of Zone, asking the block for the count
 * and for each zone by index on every access. Lookups that return null yield null, and others
 * yield a new Zone wrapper each time.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
    public class Zones : IReadOnlyList<Zone>, IDisposable
    {
        private SKETCHLib.SketchDPerimeterBlock m_skBlock;

        public Zone this[int index]
        {
            get
            {
                SKETCHLib.SketchDZone skZone = m_skBlock.GetZoneFromIndex(index);
                if (skZone == null)
                    return null;

                return new Zone(skZone);
            }
        }

        public int Count
        {
            get
            {
                // Once Dispose has cleared the block field, Count falls back to 0, so enumeration
                // then yields nothing.
                if (m_skBlock != null)
                    return m_skBlock.GetNumberOfZones();

                return 0;
            }
        }

        public IEnumerator<Zone> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal Zones(SKETCHLib.SketchDPerimeterBlock skBlock)
        { m_skBlock = skBlock; }

        #region IDisposable Support
        public void Dispose()
        {
            if (m_skBlock != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skBlock);
                // Nulling the field makes repeated Dispose calls do nothing.
                m_skBlock = null;
            }
        }
        #endregion
    }
}
