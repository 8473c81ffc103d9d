/*
 * Turns a polygon's vertices into a read-only list of Point3d, fetching the vertex count and each
 * vertex from the polygon on demand. Each non-null vertex is passed to a new Point3d. Dispose
 * releases the polygon object and clears the field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
    public class Vertices : IReadOnlyList<Point3d>, IDisposable
    {
        private SKETCHLib.SketchDPolygon m_skPolygon;

        public Point3d this[int index]
        {
            get
            {
                // A null vertex from the polygon is returned as null rather than as a Point3d.
                SKETCHLib.SketchDPoint skVert = m_skPolygon.GetVertexFromIndex(index);
                if (skVert == null)
                    return null;

                return new Point3d(skVert);
            }
        }

        public int Count
        {
            get
            {
                if (m_skPolygon != null)
                    return m_skPolygon.GetNumberOfVertices();

                return 0;
            }
        }

        public IEnumerator<Point3d> GetEnumerator()
        {
            // The bound is re-evaluated on every step, so the loop follows the polygon's current
            // vertex count.
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal Vertices(SKETCHLib.SketchDPolygon skPolygon)
        { m_skPolygon = skPolygon; }

        #region IDisposable Support
        public void Dispose()
        {
            if (m_skPolygon != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skPolygon);
                m_skPolygon = null;
            }
        }
        #endregion
    }
}
