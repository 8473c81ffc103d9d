/*
 * Presents the simple HVAC components of one type in a building as a read-only list. The type code
 * given at construction is passed to both the count and the index lookup, so indexes run over that
 * type only. Each item is a new wrapper, and Dispose releases the building object the collection
 * holds.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
    public class SimpleHvacComponents : IReadOnlyList<SimpleHvacComponent>, IDisposable
    {
        private SKETCHLib.SketchDBuilding m_skBuilding;
        /// <summary>
        /// Fixed for the collection's life, so a different type needs a new SimpleHvacComponents.
        /// </summary>
        private int m_hvacType;

        public SimpleHvacComponent this[int index]
        {
            get
            {
                SKETCHLib.SketchDSimpleHVACComponent skComponent = m_skBuilding.GetSimpleHVACComponentFromIndex(index, m_hvacType);
                if (skComponent == null)
                    return null;

                return new SimpleHvacComponent(skComponent);
            }
        }

        public int Count
        {
            get
            {
                if (m_skBuilding != null)
                    return m_skBuilding.GetNumberOfSimpleHVACComponents(m_hvacType);

                return 0;
            }
        }

        public IEnumerator<SimpleHvacComponent> GetEnumerator()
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

        internal SimpleHvacComponents(SKETCHLib.SketchDBuilding skBuilding, int hvacType)
        {
            m_skBuilding = skBuilding;
            m_hvacType = hvacType;
        }

        #region IDisposable Support

        public void Dispose()
        {
            if (m_skBuilding != null)
            {
                // The released object is the building itself, not a list, so other holders of the
                // same runtime wrapper can lose access too.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skBuilding);
                m_skBuilding = null;
            }
        }

        #endregion
    }
}
