/*
 * Wraps native opening and plane objects, exposing geometry queries, attribute and table access,
 * and for openings their adjacent opening and parent adjacency. Native flags arrive as integers
 * and are read as true when nonzero. Related objects are wrapped anew on each read and come back
 * as null when the native call returns null. Attribute and table calls are forwarded to
 * AttributeOperations and TableOperations together with the held native object. Dispose releases
 * the COM reference and clears the field.
 */
using System;
using System.Runtime.InteropServices;
using DB.Api.Collections;
using DB.Api.Helpers;
using DB.Api.Utility;
using SKETCHLib;

namespace DB.Api
{
    public class Opening : IDisposable
    {
        /// <summary>
        /// Held from construction until Dispose; every member dereferences it, so use after Dispose
        /// throws NullReferenceException.
        /// </summary>
        private SketchDOpening m_skOpening;

        public double Area => m_skOpening.GetArea();

        /// <summary>
        /// Any native value other than 0 counts as true, not just 1; the same holds for the other
        /// integer flags below.
        /// </summary>
        public bool IsDefaultOpening => m_skOpening.IsDefaultOpening() != 0;

        public bool IsRectangular => m_skOpening.IsRectangular() != 0;

        public bool IsOrthogonal => m_skOpening.IsOrthogonal() != 0;

        public double Tilt => m_skOpening.GetTilt();

        public double ShadingFraction => m_skOpening.GetShadingFraction();

        /// <summary>
        /// Polygon, AdjacentOpening and ParentAdjacency all map a null native result to null, so
        /// callers must check before use.
        /// </summary>
        public Polygon Polygon
        {
            get
            {
                SketchDPolygon result = m_skOpening.GetPolygon();

                return result == null ? null : new Polygon(result);
            }
        }

        public Opening AdjacentOpening
        {
            get
            {
                SketchDOpening result = m_skOpening.GetAdjacentOpening();

                return result == null ? null : new Opening(result);
            }
        }

        public int IndexInSurface => m_skOpening.GetIndexInSurface();

        public Adjacency ParentAdjacency
        {
            get { 
                SketchAdjacency result = m_skOpening.GetParentAdjacency();

                return result == null ? null : new Adjacency(result);
            }
        }

        internal SketchDOpening SketchObject => m_skOpening;

        internal Opening(SketchDOpening skOpening)
        {
            Param.ThrowIfNull(skOpening);

            m_skOpening = skOpening;
        }

        /// <summary>
        /// Unlike the HVAC wrappers, this SetAttribute reports the outcome of
        /// AttributeOperations.SetAttribute as a bool.
        /// </summary>
        public bool SetAttribute(string attributeName, string value) => AttributeOperations.SetAttribute(attributeName, value, m_skOpening);

        public string GetAttribute(string attributeName) => AttributeOperations.GetAttribute(attributeName, m_skOpening);

        public int GetAttributeAsInt(string attributeName) => AttributeOperations.GetAttributeAsInt(attributeName, m_skOpening);

        public double GetAttributeAsDouble(string attributeName) => AttributeOperations.GetAttributeAsDouble(attributeName, m_skOpening);

        public int GetIntegerAttribute(string attributeName) => AttributeOperations.GetIntegerAttribute(attributeName, m_skOpening);

        public DataObject GetAttributeDataObject(string attributeName) => AttributeOperations.GetAttributeDataObject(attributeName, m_skOpening);

        public bool IsAttributeTrue(string attributeName) => AttributeOperations.IsAttributeTrue(attributeName, m_skOpening);

        /// <summary>
        /// Forwarded directly to the native opening; the wrapper keeps no tile state of its own.
        /// </summary>
        public void UpdateTileAttributes() => m_skOpening.UpdateTileAttributes();

        public Table AddTable(string tableName, int fieldCount) => TableOperations.AddTable(tableName, fieldCount, m_skOpening);

        public Table GetTable(string tableName) => TableOperations.GetTable(tableName, m_skOpening);

        public void RemoveTable(string tableName) => TableOperations.RemoveTable(tableName, m_skOpening);

        public void RemoveAllTables() => TableOperations.RemoveAllTables(m_skOpening);

        public bool UpdateCfdBoundary() => m_skOpening.UpdateCFDBoundary() != 0;

        public void Dispose()
        {
            if (m_skOpening != null)
            {
                Marshal.ReleaseComObject(m_skOpening);
                m_skOpening = null;
            }
        }
    }

    /// <summary>
    /// Wrapper for a SketchDPlane object
    /// </summary>
    public class Plane : IDisposable
    {
        /// <summary>
        /// Passed as the first argument of both polygon list queries, which differ only in the
        /// PolyType requested: plain polygons or triangulated ones.
        /// </summary>
        private const int MaxVerts = int.MaxValue;

        private SketchDPlane m_skPlane;

        /// <summary>
        /// Each read asks the native plane for a new polygon list and wraps it, so two reads give
        /// separate collections.
        /// </summary>
        public Polygons Polygons => new Polygons(m_skPlane.GetEPPolygonList(
                                                             MaxVerts,
                                                             (int)PolyType.Polygon));

        public Polygons PolygonsTriangulated => new Polygons(m_skPlane.GetEPPolygonList(MaxVerts, (int)PolyType.TriangulatedPolygon));

        /// <summary>
        /// Reads the native integer flag; any nonzero value means true.
        /// </summary>
        public bool IsGbXmlSurface => m_skPlane.IsGBXMLSurface() != 0;

        internal SketchDPlane SketchObject => m_skPlane;

        internal Plane(SketchDPlane skPlane)
        {
            Param.ThrowIfNull(skPlane);

            m_skPlane = skPlane;
        }

        public bool SetAttribute(string attributeName, string value) => AttributeOperations.SetAttribute(attributeName, value, m_skPlane);

        public string GetAttribute(string attributeName) => AttributeOperations.GetAttribute(attributeName, m_skPlane);

        public int GetAttributeAsInt(string attributeName) => AttributeOperations.GetAttributeAsInt(attributeName, m_skPlane);

        public double GetAttributeAsDouble(string attributeName) => AttributeOperations.GetAttributeAsDouble(attributeName, m_skPlane);

        public int GetIntegerAttribute(string attributeName) => AttributeOperations.GetIntegerAttribute(attributeName, m_skPlane);

        public DataObject GetAttributeDataObject(string attributeName) => AttributeOperations.GetAttributeDataObject(attributeName, m_skPlane);

        public bool IsAttributeTrue(string attributeName) => AttributeOperations.IsAttributeTrue(attributeName, m_skPlane);

        public void Dispose()
        {
            // The null check lets Dispose be called more than once without releasing the plane
            // twice.
            if (m_skPlane != null)
            {
                Marshal.ReleaseComObject(m_skPlane);
                m_skPlane = null;
            }
        }
    }
}
