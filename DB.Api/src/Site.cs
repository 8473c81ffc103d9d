/*
 * Wraps the site of a Sketch module. The constructor asks the module for its SketchDSite and keeps
 * both: the module handles site range, azimuth and building creation, and the site object handles
 * tables, attributes, selection and export. Collection properties build a fresh wrapper on every
 * read. Methods that get a COM object back turn a null result into a null wrapper, and status
 * codes become bools in which nonzero means true. Dispose releases both COM references, so the
 * module passed in is treated as owned by this Site.
 */
using System;

namespace DB.Api
{
    public class Site : IDisposable
    {
        #region Fields

        /// <summary>
        /// The module handed to the constructor. Dispose releases it along with the site.
        /// </summary>
        private SKETCHLib.Sketch m_skModule;
        /// <summary>
        /// Obtained once from the module in the constructor and reused for the lifetime of this
        /// wrapper.
        /// </summary>
        private SKETCHLib.SketchDSite m_skSite;

        #endregion Fields

        #region Properties

        public Collections.Buildings Buildings
        {
            get
            {
                return new Collections.Buildings(m_skSite);
            }
        }

        public Collections.DataObjects AttributeDataObjects
        {
            get
            {
                return new Collections.DataObjects(m_skSite);
            }
        }

        public Collections.Polygons PrimaryGeometryPolygons
        {
            get
            {
                // The polygon list is fetched anew on each read and handed to a new Polygons
                // wrapper.
                SKETCHLib.SketchDPolygonList skList = m_skSite.GetPrimaryGeometryPolygonList();

                return new Collections.Polygons(skList);
            }
        }

        /// <summary>
        /// This property is write-only, and the value goes to the module, not to the site object.
        /// </summary>
        public double Azimuth
        {
            set
            {
                m_skModule.SetSiteAzimuth(value);
            }
        }

        public BoundingBox3d Bounds
        {
            get
            {
                // The six locals start at zero only because ref arguments must be definitely
                // assigned. GetSiteRange overwrites them.
                double minX = 0;
                double minY = 0;
                double minZ = 0;
                double maxX = 0;
                double maxY = 0;
                double maxZ = 0;

                m_skModule.GetSiteRange(ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);

                // For example, a range from (0, 0, 0) to (10, 20, 3) gives a box whose minimum
                // point is (0, 0, 0) and whose maximum point is (10, 20, 3).
                SKETCHLib.SketchDPoint minPt = new SKETCHLib.SketchDPoint();
                minPt.X = minX;
                minPt.Y = minY;
                minPt.Z = minZ;

                SKETCHLib.SketchDPoint maxPt = new SKETCHLib.SketchDPoint();
                maxPt.X = maxX;
                maxPt.Y = maxY;
                maxPt.Z = maxZ;

                return new BoundingBox3d(minPt, maxPt);
            }
        }

        internal SKETCHLib.SketchDSite SketchObject
        {
            get
            {
                return m_skSite;
            }
        }

        #endregion Properties

        #region Constructor

        internal Site(SKETCHLib.Sketch skModule)
        {
            Utility.Param.ThrowIfNull(skModule);

            m_skModule = skModule;

            m_skSite = m_skModule.GetSite();
        }

        #endregion Constructor

        #region Methods

        public Building CreateBuilding()
        {
            // The module returns the new building's index, which is then looked up through a fresh
            // Buildings collection built on the site.
            int index = m_skModule.CreateNewBuilding();

            return Buildings[index];
        }

        #region Tables

        public Table AddTable(string tableName, int fieldCount)
        {
            return Helpers.TableOperations.AddTable(tableName, fieldCount, m_skSite);
        }

        public Table AddTableFromFile(string tableName, string filePath)
        {
            return Helpers.TableOperations.AddTableFromFile(tableName, filePath, m_skSite);
        }

        public Table GetTable(string tableName)
        {
            Utility.Param.ThrowIfNull(tableName);

            SKETCHLib.SketchDTable skTable = m_skSite.GetTable(tableName);

            // A missing table comes back as null rather than as an exception, so callers must
            // check the result.
            if (skTable == null)
                return null;

            return new Table(skTable);
        }

        public bool RemoveTable(string tableName)
        {
            Utility.Param.ThrowIfNull(tableName);

            // Nonzero from the COM call gives true and zero gives false.
            return !(m_skSite.RemoveTable(tableName) == 0);
        }

        public void RemoveAllTables()
        {
            m_skSite.RemoveAllTables();
        }

        public bool ClearTable(string tableName)
        {
            Utility.Param.ThrowIfNull(tableName);

            return !(m_skSite.ClearTable(tableName) == 0);
        }

        public Table CopyTable(string srcTableName, string dstTableName)
        {
            // Unlike the other table methods, this one also rejects empty names.
            Utility.Param.ThrowIfNullOrEmpty(srcTableName, nameof(srcTableName));
            Utility.Param.ThrowIfNullOrEmpty(dstTableName, nameof(dstTableName));

            SKETCHLib.SketchDTable skTable = m_skSite.CopyTable(srcTableName, dstTableName);

            if (skTable == null)
                return null;

            return new Table(skTable);
        }

        public bool CopyTableToComponents(string tableName)
        {
            Utility.Param.ThrowIfNull(tableName);

            return !(m_skSite.CopyTableToComponents(tableName) == 0);
        }

        public bool CopyTableToTemplates(string tableName)
        {
            Utility.Param.ThrowIfNull(tableName);

            return !(m_skSite.CopyTableToTemplates(tableName) == 0);
        }

        #endregion Tables

        #region Attribute Data - Inherited

        public void AddAttribute(string attributeName, string value)
        {
            Helpers.AttributeOperations.AddAttribute(attributeName, value, m_skSite);
        }

        public bool SetAttribute(string attributeName, string value)
        {
            return Helpers.AttributeOperations.SetAttribute(attributeName, value, m_skSite);
        }

        public string GetAttribute(string attributeName)
        {
            return Helpers.AttributeOperations.GetAttribute(attributeName, m_skSite);
        }

        public int GetAttributeAsInt(string attributeName)
        {
            return Helpers.AttributeOperations.GetAttributeAsInt(attributeName, m_skSite);
        }

        public double GetAttributeAsDouble(string attributeName)
        {
            return Helpers.AttributeOperations.GetAttributeAsDouble(attributeName, m_skSite);
        }

        public int GetIntegerAttribute(string attributeName)
        {
            return Helpers.AttributeOperations.GetIntegerAttribute(attributeName, m_skSite);
        }

        public bool IsAttributeTrue(string attributeName)
        {
            return Helpers.AttributeOperations.IsAttributeTrue(attributeName, m_skSite);
        }

        #endregion Attribute Data - Inherited

        public void RebuildModel()
        {
            m_skSite.RebuildModel();
        }

        public bool SelectBuilding(int index)
        {
            return !(m_skSite.SelectBuilding(index) == 0);
        }

        public Building GetBookmarkedBuilding(int index, int bookmark)
        {
            // Both arguments go straight to GetBuildingFromIndex. A null result yields null
            // instead of a Building.
            SKETCHLib.SketchDBuilding skBuilding = m_skSite.GetBuildingFromIndex(index, bookmark);

            if (skBuilding == null)
                return null;

            return new Building(skBuilding);
        }

        public void CreateDisplayLists()
        {
            m_skSite.CreateDisplayLists();
        }

        public bool ExportZonesToDxfFile(string filePath, int maxVertices, bool triangulate)
        {
            Utility.Param.ThrowIfNull(filePath);

            // The bool is passed as 1 or 0 because the COM method takes a short.
            return !(m_skSite.ExportZonesToDXFFile(filePath, maxVertices, Utility.Convert.ToShort(triangulate)) == 0);
        }

        public bool ExportSlabGeometryToDxfFile(string filePath)
        {
            Utility.Param.ThrowIfNull(filePath);

            return !(m_skSite.ExportSlabGeometryToDXFFile(filePath) == 0);
        }

        public void Dispose()
        {
            // The site is released before the module it was taken from.
            if (m_skSite != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skSite);
                m_skSite = null;
            }

            if (m_skModule != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skModule);
                m_skModule = null;
            }
        }

        #endregion Methods
    }
}
