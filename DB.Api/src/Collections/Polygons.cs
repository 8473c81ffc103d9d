/*
 * Wraps a native polygon list as a read-only list of Polygon objects, reading the count and each
 * item from the list on demand rather than caching them. Dispose releases the native list and
 * clears the field, after which Count reports 0.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace DB.Api.Collections
{
    public class Polygons : IReadOnlyList<Polygon>, IDisposable
    {
        private SKETCHLib.SketchDPolygonList m_skPolyList;

        public Polygon this[int index]
        {
            get
            {
                // Each read builds a fresh Polygon around the returned object, so two reads of the
                // same index give distinct wrappers, and a null result is passed through as null.
                SKETCHLib.SketchDPolygon skPoly = m_skPolyList.GetPolygonFromIndex(index);

                if (skPoly == null)
                    return null;

                return new Polygon(skPoly);
            }
        }

        public int Count
        {
            get
            {
                if (m_skPolyList != null)
                    return m_skPolyList.GetNumberOfPolygons();

                return 0;
            }
        }

        public IEnumerator<Polygon> GetEnumerator()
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

        internal Polygons(SKETCHLib.SketchDPolygonList skPolyList)
        {
            m_skPolyList = skPolyList;
        }

        #region IDisposable Support

        public void Dispose()
        {
            if (m_skPolyList != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skPolyList);
                m_skPolyList = null;
            }
        }

        #endregion
    }
}
