using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DB.Api.Collections;
using DB.Api.Utility;
using SKETCHLib;

namespace DB.Api
{
    /// <summary>
    /// Owns one SketchDPolygon, either wrapped from the engine or created by the public
    /// constructor; Dispose releases it.
    /// </summary>
    public class Polygon : IDisposable
    {
        private SketchDPolygon m_skPolygon;

        public Vertices Vertices => new Vertices(m_skPolygon);
        /// <summary>
        /// Both lists are fetched from the engine again on every read.
        /// </summary>
        public Polygons ShadowPolygons => new Polygons(m_skPolygon.GetShadowPolygonList());
        public Polygons Openings => new Polygons(m_skPolygon.GetOpeningList());
        public Holes Holes => new Holes(m_skPolygon);

        public double Area => m_skPolygon.GetArea();
        public double Perimeter => m_skPolygon.GetPerimeter();
        public double ShadedArea => m_skPolygon.GetShadedArea();
        public double UnshadedArea => m_skPolygon.GetUnshadedArea();
        public int MaterialId => m_skPolygon.GetMaterialID();
        public double LengthOfLongestEdge => m_skPolygon.GetLengthOfLongestEdge();

        public Opening ParentOpening
        {
            get
            {
                SketchDOpening result = m_skPolygon.GetParentOpening();

                // Null stays null; a non-null result is a new Opening that the caller disposes.
                return result == null ? null : new Opening(result);
            }
        }

        /// <summary>
        /// The interface cast makes the call reach the engine's GetType instead of object.GetType,
        /// which would return a System.Type.
        /// </summary>
        public PolygonType Type => (PolygonType)((ISketchDPolygon)m_skPolygon).GetType();

        internal SketchDPolygon SketchObject => m_skPolygon;

        /// <summary>
        /// Vertex order is kept as enumerated. A null sequence throws NullReferenceException at the
        /// loop.
        /// </summary>
        public Polygon(IEnumerable<Point3d> vertices)
        {
            // Created as Utility.Convert creates its point lists: the class lookup by CLSID needs
            // COM registration, which only Windows has.
            SketchDPointList pointList = new SketchDPointList();

            foreach (var vert in vertices)
            {
                // Points are added by their COM object, so each Point3d must still be undisposed
                // here.
                pointList.AddPoint(vert.SketchObject);
            }

            m_skPolygon = new SketchDPolygon();
            // Zero from CreatePolygon means the engine rejected the points, and it is raised as a
            // plain Exception.
            if (m_skPolygon.CreatePolygon(pointList) == 0)
            {
                throw new Exception("Failed to create polygon");
            }
        }

        internal Polygon(SketchDPolygon skPolygon)
        {
            Param.ThrowIfNull(skPolygon);

            m_skPolygon = skPolygon;
        }

        /// <summary>
        /// Is point is projected onto the plane that the polygon lies in does it overlap the polygon
        /// </summary>
        /// <param name="pt">Point to test. This must lie in the same plane as the polygon</param>
        /// <returns>
        /// True if the projected point is contained within the polygon
        /// </returns>
        public bool Contains(Point3d pt) => m_skPolygon.PointContainedInPolygon(pt.X, pt.Y, pt.Z) != 0;

        /// <summary>
        /// Shift the polygon a given distance along its normal. Useful for creating offset polygons.
        /// </summary>
        /// <param name="distance"></param>
        /// <returns>True if successful</returns>
        /// <remarks>
        /// This modifies the existing polygon! It does NOT create a new one.
        /// </remarks>
        public bool ProjectAlongNormal(double distance) => m_skPolygon.ProjectAlongNormal(distance) != 0;

        /// <summary>
        /// Reverse the order of the polygon's vertices
        /// </summary>
        /// <remarks>
        /// This modifies the existing polygon! It does NOT create a new one.
        /// </remarks>
        public void ReverseVertexOrder() => m_skPolygon.ReverseVertexOrder();

        /// <summary>
        /// Reorder the vertices of a polygon. This will also compress the polygon if possible by removing co-linear vertices
        /// </summary>
        /// <remarks>
        /// This method has no return value. To understand the structure of the
        /// polygon you must check the vertices after calling this function.
        /// This modifies the existing polygon! It does NOT create a new one.
        /// </remarks>
        public void PerformEPOrdering() => m_skPolygon.GetEPOrdering();

        /// <summary>
        /// Find the overlap of this polygon with the given polygon.
        /// </summary>
        /// <remarks>
        /// This does NOT calculate the angle between the polygons. It only accounts for the area of 
        /// overlap. For rough estimates of view factor, this should be good enough. For more accurate
        /// solutions, a separate method to account for the distance and viewing anlge must be used.
        /// </remarks>
        public double GetOverlapWithPolygon(Polygon poly) => m_skPolygon.GetOverlapWithPolygon(poly.SketchObject);

        public void Dispose()
        {
            if (m_skPolygon != null)
            {
                Marshal.ReleaseComObject(m_skPolygon);
                m_skPolygon = null;
            }
        }
    }
}
