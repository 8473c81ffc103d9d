using System;
using System.Drawing;
using System.Runtime.InteropServices;
using DB.Api.Utility;

namespace DB.Api
{
    /// <summary>
    /// Represents a GB XML file.
    /// </summary>
    public class GbXmlFile : IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Every collection returned by this class wraps this object, so disposing the file
        /// releases the COM object that those collections still refer to.
        /// </summary>
        private SKETCHLib.SketchDGBXMLFile m_skGbXmlFile;

        #endregion

        #region Public Properties

        /// <summary>
        /// The constructions in the file.
        /// </summary>
        public Collections.GbXmlConstructions Constructions
        {
            get
            {
                // Each read creates a new wrapper collection; the collections are not cached.
                return new Collections.GbXmlConstructions(m_skGbXmlFile);
            }
        }

        /// <summary>
        /// The layers in the file.
        /// </summary>
        public Collections.GbXmlLayers Layers
        {
            get
            {
                return new Collections.GbXmlLayers(m_skGbXmlFile);
            }
        }

        /// <summary>
        /// The materials in the file.
        /// </summary>
        public Collections.GbXmlMaterials Materials
        {
            get
            {
                return new Collections.GbXmlMaterials(m_skGbXmlFile);
            }
        }

        /// <summary>
        /// The window types in the file.
        /// </summary>
        public Collections.GbXmlWindowTypes WindowTypes
        {
            get
            {
                return new Collections.GbXmlWindowTypes(m_skGbXmlFile);
            }
        }

        /// <summary>
        /// The intersecting spaces in the file.
        /// </summary>
        public Collections.GbXmlIntersectingSpaces IntersectingSpaces
        {
            get
            {
                return new Collections.GbXmlIntersectingSpaces(m_skGbXmlFile);
            }
        }

        /// <summary>
        /// True if the file has been loaded.
        /// </summary>
        public bool IsLoaded
        {
            get
            {
                // The COM method returns an integer flag; any nonzero value counts as loaded.
                return m_skGbXmlFile.IsFileLoaded() != 0;
            }
        }

        /// <summary>
        /// True if the loaded file contains one or more polygon surfaces representing spaces.
        /// </summary>
        public bool ContainsSpacePolygonList
        {
            get
            {
                return m_skGbXmlFile.ContainsSpacePolygonList() != 0;
            }
        }

        /// <summary>
        /// Provides some stats about the file gbxml version 04.
        /// </summary>
        public GbXmlFileStats FileStatistics
        {
            get
            {
                // The values start at zero and are passed by ref, so any count the COM call leaves
                // unwritten comes back as zero rather than as garbage.
                int rawSpaces = 0;
                int planExtrusions = 0;
                int nonPlanExtrusions = 0;
                int badlyFormed = 0;
                m_skGbXmlFile.GetFileStatistics(ref rawSpaces, ref planExtrusions, ref nonPlanExtrusions, ref badlyFormed);

                // A plain snapshot taken at read time: it keeps no link to the COM object and does
                // not change if another file is loaded later.
                return new GbXmlFileStats()
                {
                    RawSpacesCount = rawSpaces,
                    PlanExtrusionsCount = planExtrusions,
                    NonPlanExtrusionsCount = nonPlanExtrusions,
                    BadlyFormedSpacesCount = badlyFormed
                };
            }
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// The underlying SyraTix Object.
        /// </summary>
        internal SKETCHLib.SketchDGBXMLFile SketchObject
        {
            get
            {
                return m_skGbXmlFile;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new instance of the GBXMLFile Class.
        /// </summary>
        /// <param name="skGbXmlFile">The underlying SketchDGBXMLFile object.</param>
        internal GbXmlFile(SKETCHLib.SketchDGBXMLFile skGbXmlFile)
        {
            Utility.Param.ThrowIfNull(skGbXmlFile);

            m_skGbXmlFile = skGbXmlFile;
        }

        #endregion

        /// <summary>
        /// Loads the file. 
        /// </summary>
        /// <param name="path">The file path.</param>
        /// <returns>True if the file is loaded.</returns>
        public bool LoadFile(string path)
        {
            // The path is checked for null first, so the file-existence check never receives null.
            Param.ThrowIfNull(path);
            // A missing file throws here, before the COM loader is called, instead of being
            // reported as a false return value.
            Param.ThrowIfFileNotFound(path);

            // A false return means the file exists but the tool did not load it.
            return m_skGbXmlFile.LoadFile(path) != 0;
        }

        /// <summary>
        /// Imports the model as a GBXML.
        /// Check DB.Api.Settings.ApplicationSettings to customize the import process.
        /// </summary>
        /// <returns>True if the model was imported succesfully.</returns>
        public bool ImportModel()
        {
            return m_skGbXmlFile.ImportModel() != 0;
        }

        /// <summary>
        /// Imports the geometry without changing the active model or taking the import settings into consideration.
        /// </summary>
        /// <returns>True if geometry was imported succesfully.</returns>
        public bool ImportRawGeometry()
        {
            return m_skGbXmlFile.ImportRawGeometry() != 0;
        }

        /// <summary>
        /// Writes all included construction information to a separate file.
        /// </summary>
        /// <param name="path">The file path of the constructions files.</param>
        /// <returns>True if the file has been written.</returns>
        public bool WriteConstructionsToFile(string path)
        {
            // Unlike LoadFile, this method does not validate the path; a null or invalid path goes
            // straight to the COM call.
            return m_skGbXmlFile.WriteGBXMLConstructionsToFile(path) != 0;
        }

        /// <summary>
        /// The bitmap of the file.
        /// </summary>
        /// <param name="viewRotation">The bitmap view rotation.</param>
        /// <returns>The bitmap.</returns>
        public Image GetBitmap(ViewRotationType viewRotation)
        {
            // The enum is cast to its integer value for the COM call, so the enum's numeric values
            // must match what the tool expects.
            var stdPicture = m_skGbXmlFile.GetBitmap((int)viewRotation);
            // A null picture from the tool is passed on as a null Image, so callers must check for
            // null.
            if (stdPicture == null) return null;

            return Utility.Convert.StdPictureToImage(stdPicture);
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Makes repeated Dispose calls harmless and leaves later property reads to throw
            // instead of reaching a released COM object.
            if (m_skGbXmlFile != null)
            {
                Marshal.ReleaseComObject(m_skGbXmlFile);
                m_skGbXmlFile = null;
            }
        }
    }
}
