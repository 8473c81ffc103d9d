// Stands in for the host's SKETCHLib module, which is not rebuilt: points and polygons as plain
// state; no geometry engine.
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
        /// Takes the points as the polygon's vertices; fewer than three make no polygon.
        /// </summary>
        public short CreatePolygon(SketchDPointList vertexList)
        {
            if (vertexList.Points.Count < 3) return 0;
            Vertices = vertexList.Points.ToList();
            return -1;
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
        public short PointContainedInPolygon(double x, double y, double z) => Record(nameof(PointContainedInPolygon), x, y, z);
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
