/*
 * Presents the holes of a sketch polygon as a read-only list of Polygon wrappers, asking the COM
 * polygon for the count and for each hole on demand. Every indexer read builds a new Polygon
 * wrapper.
 */
using System;
using System.Collections.Generic;

namespace DB.Api.Collections
{
    public class Holes : IReadOnlyList<Polygon>, IDisposable
    {
        private SKETCHLib.SketchDPolygon m_skPolygon;

        public Polygon this[int index]
        {
            get
            {
                SKETCHLib.SketchDPolygon skPolygon = m_skPolygon.GetHoleFromIndex(index);

                if (skPolygon == null)
                    return null;

                return new Polygon(skPolygon);
            }
        }

        public int Count
        {
            get
            {
                // This is zero once Dispose has cleared the field, so enumerating a disposed list
                // yields nothing.
                if (m_skPolygon != null)
                    return m_skPolygon.GetNumberOfHoles();
                else
                    return 0;
            }
        }

        public IEnumerator<Polygon> GetEnumerator()
        {
            // Count is re-evaluated on every iteration, costing one COM call per step.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal Holes(SKETCHLib.SketchDPolygon skPolygon)
        {
            m_skPolygon = skPolygon;
        }

        public void Dispose()
        {
            if (m_skPolygon != null)
            {
                // Setting the field to null afterwards makes repeated Dispose calls do nothing.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skPolygon);
                m_skPolygon = null;
            }
        }
    }
}
