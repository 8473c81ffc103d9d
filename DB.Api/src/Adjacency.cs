using System;
using System.Runtime.InteropServices;

using DB.Api.Collections;

using SKETCHLib;

using Convert = DB.Api.Utility.Convert;
using Params = DB.Api.Utility.Param;

namespace DB.Api
{
    /// <summary>
    /// Represents an adjacency within a <see cref="Polygon"/>.
    /// </summary>
    public class Adjacency : IDisposable
    {
        /// <summary>
        /// Holds the only reference this wrapper keeps to the COM object; it is null after Dispose,
        /// and every member then fails on a null reference.
        /// </summary>
        private SketchAdjacency m_skAdjacency;

        /// <summary>
        /// The maximum number of vertices that can be returned in <see cref="PolygonsIncludingFrames"/>
        /// or <see cref="PolygonsExcludingFrames"/>
        /// </summary>
        private const int MaxVerts = int.MaxValue;



        public Openings Openings
        {
            // Each read builds a new Openings over the same COM object, so callers should cache
            // the result rather than re-reading in a loop.
            get { return new Openings(m_skAdjacency); }
        }



        /// <summary>
        /// Returns list of polygon's including those internal to the adjacency boundary e.g. For arches and arch frames.
        ///
        /// <para>These polygons are NOT added to the <see cref="Polygon.AggregateBoundary"/> collection because
        /// this defines the aggregate boundary without any internal voids.</para>
        /// </summary>
        public Polygons PolygonsIncludingFrames
        {
            // The first argument 1 asks the engine to include frame polygons;
            // PolygonsExcludingFrames passes 0 and is otherwise identical.
            get { return new Polygons(m_skAdjacency.GetEPPolygonList(1, MaxVerts, (int)EPPolygonPointType.InclusivesAndExclusives)); }
        }



        /// <summary>
        /// Returns polygons's excluding those internal to the adjacency boundary e.g. For arches and arch frames.
        ///
        /// <para>These polygons are NOT added to the <see cref="Polygon.AggregateBoundary"/> collection because
        /// this defines the aggregate boundary without any internal voids.</para>
        ///
        /// <para>This means that when this list of polygons is exported to EnergyPlus any internal voids will NOT
        /// be meshed and will be assumed as part of the existing adjacency i.e. A door or window will not be
        /// generated.</para>
        /// </summary>
        public Polygons PolygonsExcludingFrames
        {
            get { return new Polygons(m_skAdjacency.GetEPPolygonList(0, MaxVerts, (int)EPPolygonPointType.InclusivesAndExclusives)); }
        }



        /// <summary>
        /// Generates a simple 4 point polygon that represents the adjacency area. Used in generating EnergyPlus models.
        /// </summary>
        public Polygons SimplePolygons
        {
            // Each read builds a fresh Polygons from the engine, so repeated reads do not share
            // one collection.
            get { return new Polygons(m_skAdjacency.GetAdjacencyPolygonList()); }
        }




        /// <summary>
        /// Returns the area (in m2) of the adjacency.
        /// </summary>
        public Double Area
        {
            get { return m_skAdjacency.GetArea(); }
        }


        /// <summary>
        /// Returns the gross area (in m2), the adjacency polygons when no voids are present.
        /// </summary>
        public Double GrossArea
        {
            get { return m_skAdjacency.GetGrossArea(); }
        }


        /// <summary>
        /// Returns the nett area (in m2), the adjacency area less voids.
        /// </summary>
        public Double NettArea
        {
            get { return m_skAdjacency.GetNettArea(); }
        }


        /// <summary>
        /// Returns the handle of the zone of this adjacency.
        /// </summary>
        public Int32 ZoneHandle
        {
            get { return m_skAdjacency.GetZoneHandle(); }
        }





        /// <summary>
        /// Returns a boolean indicating if this adjacency is external.
        /// </summary>
        public Boolean IsExternal
        {
            // The engine returns a numeric flag; any non-zero value counts as external.
            get { return m_skAdjacency.IsExternalAdjacency() != 0 ? true : false; }
        }


        /// <summary>
        /// Returns the surface number for this adjacency in the model.
        /// </summary>
        public Int32 SurfaceIndex
        {
            get { return m_skAdjacency.GetSurfaceIndex(); }
        }





        /// <summary>
        /// Gets the type of adjacency condition being modelled e.g. External, Internal.
        /// </summary>
        public AdjacencyCondition AdjacencyCondition
        {
            // A straight cast, so an engine value with no matching AdjacencyCondition member
            // passes through as an unnamed enum value.
            get { return (AdjacencyCondition)m_skAdjacency.GetAdjacency(); }
        }





        /// <summary>
        /// Returns the underlying SKETCHLib object for internal usage.
        /// </summary>
        internal SketchAdjacency SketchObject
        {
            get { return m_skAdjacency; }
        }
        




        /// <summary>
        /// Creates a new instance of the <see cref="Adjacency"/> class.
        /// </summary>
        /// <param name="skAdjacency">The underlying SKETCHLib object.</param>
        internal Adjacency(SketchAdjacency skAdjacency)
        {
            Params.ThrowIfNull(skAdjacency);

            m_skAdjacency = skAdjacency;
        }







        /// <summary>
        /// Returns the engine's attribute value for name; throws before the COM call when name is
        /// null.
        /// </summary>
        public String GetAttribute(String name)
        {
            Params.ThrowIfNull(name);

            return m_skAdjacency.GetAttributeFromName(name);
        }



        /// <summary>
        /// The two flags are passed as shorts as the COM signature requires; a non-zero engine
        /// result means the openings were created.
        /// </summary>
        public Boolean CreateNcmOpenings(Double cillHeight, Double windowHeight, Double glazingPct, Double gridSpacingX, Double gridSpacingY, Boolean isReferenceBuilding, Boolean isRoofSurface)
        {
            return m_skAdjacency.CreateNCMOpenings(cillHeight, windowHeight, glazingPct, gridSpacingX, gridSpacingY, Convert.ToShort(isReferenceBuilding), Convert.ToShort(isRoofSurface)) != 0 ? true : false;
        }



        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="Adjacency"/> instance and
        /// removes the reference to the unerlying SKETCHLib object.
        /// </summary>
        public void Dispose()
        {
            if (m_skAdjacency != null)
            {
                // Releases this wrapper's COM reference and nulls the field, so a second Dispose
                // does nothing.
                Marshal.ReleaseComObject(m_skAdjacency);
                m_skAdjacency = null;
            }
        }
    }
}
