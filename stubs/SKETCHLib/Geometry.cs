// Stands in for the host's SKETCHLib module, which is not rebuilt: points and polygons as plain
// state; a polygon made from points has their area, perimeter and longest edge and knows which
// points lie inside it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SKETCHLib
{
    public class SketchDPoint : SketchDObject
    {
        public double X, Y, Z;

        public override string ToString() => X + " " + Y + " " + Z;
    }

    public class SketchDPointList : SketchDObject
    {
        public List<SketchDPoint> Points = new List<SketchDPoint>();

        public void AddPoint(SketchDPoint point) => Points.Add(point);

        public override string ToString() => string.Join(";", Points);
    }

    public class SketchDPolygonList : SketchDObject
    {
        public List<SketchDPolygon> Polygons = new List<SketchDPolygon>();

        public int GetNumberOfPolygons() => Polygons.Count;
        public SketchDPolygon GetPolygonFromIndex(int index) => At(Polygons, index);
    }

    public class SketchDPolygon : SketchDObject, ISketchDPolygon
    {
        public List<SketchDPoint> Vertices = new List<SketchDPoint>();
        public List<SketchDPolygon> Holes = new List<SketchDPolygon>();
        public SketchDPolygonList ShadowPolygons = new SketchDPolygonList();
        public SketchDPolygonList Openings = new SketchDPolygonList();
        public SketchDOpening ParentOpening;
        public double Area, Perimeter, ShadedArea, UnshadedArea, LengthOfLongestEdge, Overlap;
        public int MaterialID, Type;

        /// <summary>
        /// Takes the points as the polygon's vertices, with the area, perimeter and longest edge
        /// that follow from them; fewer than three make no polygon.
        /// </summary>
        public short CreatePolygon(SketchDPointList vertexList)
        {
            if (vertexList.Points.Count < 3) return 0;
            Vertices = vertexList.Points.ToList();
            double[] normal = Normal();
            Area = Math.Sqrt(normal.Sum(n => n * n)) / 2;
            double[] edges = Vertices.Select((p, i) => Distance(p, Vertices[(i + 1) % Vertices.Count])).ToArray();
            Perimeter = edges.Sum();
            LengthOfLongestEdge = edges.Max();
            return -1;
        }

        private static double Distance(SketchDPoint a, SketchDPoint b) =>
            Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z));

        /// <summary>
        /// Newell's normal: its length is twice the area of the planar polygon.
        /// </summary>
        private double[] Normal()
        {
            double[] n = new double[3];
            for (int i = 0; i < Vertices.Count; i++)
            {
                SketchDPoint a = Vertices[i], b = Vertices[(i + 1) % Vertices.Count];
                n[0] += (a.Y - b.Y) * (a.Z + b.Z);
                n[1] += (a.Z - b.Z) * (a.X + b.X);
                n[2] += (a.X - b.X) * (a.Y + b.Y);
            }
            return n;
        }

        /// <summary>
        /// -1 where the point lies in the polygon's plane and inside its edges, 0 elsewhere.
        /// </summary>
        public short PointContainedInPolygon(double x, double y, double z)
        {
            Record(nameof(PointContainedInPolygon), x, y, z);
            if (Vertices.Count < 3) return 0;
            double[] n = Normal(), p = { x, y, z };
            double length = Math.Sqrt(n.Sum(c => c * c));
            SketchDPoint o = Vertices[0];
            if (length == 0 || Math.Abs(n[0] * (x - o.X) + n[1] * (y - o.Y) + n[2] * (z - o.Z)) / length > 1e-6) return 0;
            // Drop the axis the plane faces most and count crossings of a ray in the other two.
            int drop = Math.Abs(n[0]) >= Math.Abs(n[1]) && Math.Abs(n[0]) >= Math.Abs(n[2]) ? 0 : Math.Abs(n[1]) >= Math.Abs(n[2]) ? 1 : 2;
            int u = drop == 0 ? 1 : 0, v = drop == 2 ? 1 : 2;
            double[][] vs = Vertices.Select(q => new[] { q.X, q.Y, q.Z }).ToArray();
            bool inside = false;
            for (int i = 0, j = vs.Length - 1; i < vs.Length; j = i++)
                if ((vs[i][v] > p[v]) != (vs[j][v] > p[v]) &&
                    p[u] < (vs[j][u] - vs[i][u]) * (p[v] - vs[i][v]) / (vs[j][v] - vs[i][v]) + vs[i][u])
                    inside = !inside;
            return (short)(inside ? -1 : 0);
        }

        public int GetNumberOfVertices() => Vertices.Count;
        public SketchDPoint GetVertexFromIndex(int index) => At(Vertices, index);
        public int GetNumberOfHoles() => Holes.Count;
        public SketchDPolygon GetHoleFromIndex(int index) => At(Holes, index);
        public SketchDPolygonList GetShadowPolygonList() => ShadowPolygons;
        public SketchDPolygonList GetOpeningList() => Openings;
        public SketchDOpening GetParentOpening() => ParentOpening;
        public double GetArea() => Area;
        public double GetPerimeter() => Perimeter;
        public double GetShadedArea() => ShadedArea;
        public double GetUnshadedArea() => UnshadedArea;
        public double GetLengthOfLongestEdge() => LengthOfLongestEdge;
        public int GetMaterialID() => MaterialID;
        public new int GetType() => Type;
        public void ReverseVertexOrder() => Vertices.Reverse();
        public void GetEPOrdering() => Record(nameof(GetEPOrdering));
        public short ProjectAlongNormal(double distance) => Record(nameof(ProjectAlongNormal), distance);

        public double GetOverlapWithPolygon(SketchDPolygon polygon)
        {
            Record(nameof(GetOverlapWithPolygon), string.Join(";", polygon.Vertices));
            return Overlap;
        }

        object ISketchDPolygon.GetVertexFromIndex(int index) => GetVertexFromIndex(index);
        object ISketchDPolygon.GetShadowPolygonList() => ShadowPolygons;
        object ISketchDPolygon.GetOpeningList() => Openings;
        short ISketchDPolygon.CreatePolygon(object vertexList) => CreatePolygon((SketchDPointList)vertexList);
        object ISketchDPolygon.GetParentOpening() => ParentOpening;
        object ISketchDPolygon.GetHoleFromIndex(int index) => GetHoleFromIndex(index);
        double ISketchDPolygon.GetOverlapWithPolygon(object polygon) => GetOverlapWithPolygon((SketchDPolygon)polygon);
    }
}
