/*
 * Wraps a SketchDSurface COM object and exposes its geometry values, flags and related
 * collections. Table and attribute access is forwarded to Helpers.TableOperations and
 * Helpers.AttributeOperations. Flags come from COM methods that return numbers, and any nonzero
 * value maps to true. Enum-typed properties are plain casts of the COM integers, so they are
 * correct only if the numeric values of InternalPartitionType, AdjacencyCondition and SurfaceType
 * match what the COM object returns. Collection properties and SurfacePolygon create a new wrapper
 * on every read.
 */
using System;

namespace DB.Api
{
    public class Surface : IDisposable
    {
        #region Fields

        private SKETCHLib.SketchDSurface m_skSurface;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Each read builds a new Adjacencies collection over the same COM surface.
        /// </summary>
        public Collections.Adjacencies Adjacencies
        {
            get
            {
                return new Collections.Adjacencies(m_skSurface);
            }
        }

        public Collections.Openings Openings
        {
            get
            {
                return new Collections.Openings(m_skSurface);
            }
        }

        public Collections.Polygons ShadingPolygons
        {
            get
            {
                // The shading polygons come from a list that the COM surface returns, wrapped in a
                // new Polygons collection on each read.
                return new Collections.Polygons(m_skSurface.GetEPShadingDevicePolygonList());
            }
        }

        public Collections.HardAttributes HardAttributes
        {
            get
            {
                return new Collections.HardAttributes(m_skSurface);
            }
        }

        public double Tilt
        {
            get
            {
                return m_skSurface.GetTilt();
            }
        }

        public double Area
        {
            get
            {
                return m_skSurface.GetArea();
            }
        }

        public double Azimuth
        {
            get
            {
                return m_skSurface.GetAzimuth();
            }
        }

        /// <summary>
        /// Like the other flags, any nonzero return counts as selected.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return !(m_skSurface.IsSelected() == 0);
            }
        }

        /// <summary>
        /// GrossArea and NettArea are separate COM calls alongside Area. This wrapper does not
        /// relate them to each other or compute them.
        /// </summary>
        public double GrossArea
        {
            get
            {
                return m_skSurface.GetGrossArea();
            }
        }

        public double NettArea
        {
            get
            {
                return m_skSurface.GetNettArea();
            }
        }

        public bool HasConstructionLines
        {
            get
            {
                return !(m_skSurface.HasConstructionLines() == 0);
            }
        }

        public bool HasDefaultOpenings
        {
            get
            {
                return !(m_skSurface.AreDefaultOpenings() == 0);
            }
        }

        public bool HasCustomOpening
        {
            get
            {
                return !(m_skSurface.HasCustomOpening() == 0);
            }
        }

        public bool IsInternalPartition
        {
            get
            {
                return !(m_skSurface.IsInternalPartition() == 0);
            }
        }

        public InternalPartitionType InternalPartitionType
        {
            get
            {
                // An integer with no matching member still casts without error, giving an enum
                // value outside the named ones.
                return (InternalPartitionType)m_skSurface.GetInternalPartitionType();
            }
            set
            {
                // The setter writes the enum's underlying integer back unchanged.
                m_skSurface.SetInternalPartitionType((int)value);
            }
        }

        public bool IsOrthogonal
        {
            get
            {
                return !(m_skSurface.IsOrthogonal() == 0);
            }
        }

        public bool IsParentZoneMoreExternalThanAdjacentZone
        {
            get
            {
                return !(m_skSurface.IsParentZoneMoreExternalThanAdjacentZone() == 0);
            }
        }

        public AdjacencyCondition AdjacencyCondition
        {
            get
            {
                // Read from GetAdjacency and cast directly, so the result is only as meaningful as
                // the enum's numeric values.
                return (AdjacencyCondition)m_skSurface.GetAdjacency();
            }
        }

        public Polygon SurfacePolygon
        {
            get
            {
                SKETCHLib.SketchDPolygon skPolygon = m_skSurface.GetSurfacePolygon();

                // A surface without a polygon yields null rather than an empty Polygon wrapper.
                if (skPolygon == null)
                    return null;

                return new Polygon(skPolygon);
            }
        }

        public SurfaceType Type
        {
            get
            {
                // The cast to the interface makes the call bind to the interface's GetType rather
                // than System.Object.GetType, which would return the .NET runtime type.
                return (SurfaceType)((SKETCHLib.ISketchDSurface)m_skSurface).GetType();
            }
        }

        internal SKETCHLib.SketchDSurface SketchObject
        {
            get
            {
                return m_skSurface;
            }
        }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Null is rejected so every member can use the field directly.
        /// </summary>
        internal Surface(SKETCHLib.SketchDSurface skSurface)
        {
            Utility.Param.ThrowIfNull(skSurface);

            m_skSurface = skSurface;
        }

        #endregion Constructor

        #region Methods

        public Table GetTable(string tableName)
        {
            return Helpers.TableOperations.GetTable(tableName, m_skSurface);
        }

        public void AddTable(string tableName, int fieldCount)
        {
            Helpers.TableOperations.AddTable(tableName, fieldCount, m_skSurface);
        }

        public void RemoveTable(string tableName)
        {
            Helpers.TableOperations.RemoveTable(tableName, m_skSurface);
        }

        public void RemoveAllTables()
        {
            Helpers.TableOperations.RemoveAllTables(m_skSurface);
        }

        #region Attribute Data - Inherited

        public void SetAttribute(string attributeName, string value)
        {
            // Any result from the helper is not returned to the caller here.
            Helpers.AttributeOperations.SetAttribute(attributeName, value, m_skSurface);
        }

        public string GetAttribute(string attributeName)
        {
            return Helpers.AttributeOperations.GetAttribute(attributeName, m_skSurface);
        }

        public int GetAttributeAsInt(string attributeName)
        {
            return Helpers.AttributeOperations.GetAttributeAsInt(attributeName, m_skSurface);
        }

        public double GetAttributeAsDouble(string attributeName)
        {
            return Helpers.AttributeOperations.GetAttributeAsDouble(attributeName, m_skSurface);
        }

        public int GetIntegerAttribute(string attributeName)
        {
            return Helpers.AttributeOperations.GetIntegerAttribute(attributeName, m_skSurface);
        }

        public DataObject GetAttributeDataObject(string attributeName)
        {
            return Helpers.AttributeOperations.GetAttributeDataObject(attributeName, m_skSurface);
        }

        public bool IsAttributeTrue(string attributeName)
        {
            return Helpers.AttributeOperations.IsAttributeTrue(attributeName, m_skSurface);
        }

        #endregion Attribute Data - Inherited

        public void ResetDefaultOpenings()
        {
            m_skSurface.ResetDefaultOpenings();
        }

        public void ConvertOpenings()
        {
            // The argument 0 is passed to the COM call unchanged.
            m_skSurface.ConvertOpenings(0);
        }

        public void UpdateGeometry()
        {
            m_skSurface.UpdateGeometry();
        }

        public void UpdateTileAttributes()
        {
            m_skSurface.UpdateTileAttributes();
        }

        public void RemoveAllOpenings()
        {
            m_skSurface.RemoveAllOpenings();
        }

        public void ScaleWindows(double factor)
        {
            m_skSurface.ScaleWindows(factor);
        }

        public void SelectOpening(int index)
        {
            // The index is passed straight through, and this wrapper does no range check.
            m_skSurface.SelectOpening(index);
        }

        public void Dispose()
        {
            if (m_skSurface != null)
            {
                // Nulling the field after release makes repeated Dispose calls do nothing. Any
                // later use of other members would dereference null.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skSurface);
                m_skSurface = null;
            }
        }

        #endregion Methods
    }
}
