/*
 * Lists a building's solar collectors as a read-only list of ComponentBlock, asking the building
 * for the count and for each collector by index every time. Any non-null result is wrapped in a
 * new ComponentBlock, and a null stays null. Dispose releases the building object and clears the
 * field, after which Count reports 0.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
    public class SolarCollectors : IReadOnlyList<ComponentBlock>, IDisposable
    {
        private SKETCHLib.SketchDBuilding m_skBuilding;

        public ComponentBlock this[int index]
        {
            get
            {
                SKETCHLib.SketchDComponentBlock skBlock = m_skBuilding.GetSolarCollectorFromIndex(index);
                if (skBlock == null)
                    return null;

                return new ComponentBlock(skBlock);
            }
        }

        public int Count
        {
            get
            {
                if (m_skBuilding != null)
                    return m_skBuilding.GetNumberOfSolarCollectors();

                return 0;
            }
        }

        public IEnumerator<ComponentBlock> GetEnumerator()
        {
            // Count is reread on each pass, so collectors added or removed during enumeration
            // change how far the loop runs.
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal SolarCollectors(SKETCHLib.SketchDBuilding skBuilding)
        { m_skBuilding = skBuilding; }

        #region IDisposable Support
        public void Dispose()
        {
            if (m_skBuilding != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skBuilding);
                m_skBuilding = null;
            }
        }
        #endregion
    }
}
