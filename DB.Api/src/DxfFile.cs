/*
 * Wraps a Sketch DXF file object and offers its layers as a collection, a write-only font height
 * and its 2D extent as a bounding box. Each read of Layers or Bounds queries the COM object again
 * and builds a new result rather than caching one. Dispose releases the object and clears the
 * field.
 */
using System;

using SKETCHLib;
using DB.Api.Collections;

namespace DB.Api
{
    public class DxfFile : IDisposable
    {
        #region Constructors
        internal DxfFile(
            SketchDDXFFile  skDxfFile)
        {
            Utility.Param.ThrowIfNull(skDxfFile);
            m_skDxfFile = skDxfFile;
        }
        #endregion

        #region Properties - Public
        public DxfLayers        Layers
        {
            get { return new DxfLayers(m_skDxfFile); }
        }

        public int              FontHeight
        {
            set { m_skDxfFile.SetFontHeight(value); }
        }

        public BoundingBox2d    Bounds
        {
            get
            {
                // C# requires ref arguments to be assigned before the call, hence the zero
                // starting values; GetRange fills all four through the refs.
                double  minX    = 0.0;
                double  minY    = 0.0;
                double  maxX    = 0.0;
                double  maxY    = 0.0;

                m_skDxfFile.GetRange(ref minX, ref minY, ref maxX, ref maxY);

                // The four numbers become opposite corners: a range of 0,0 to 120,80 gives a box
                // from (0,0) to (120,80).
                return new BoundingBox2d(new Point2d(minX, minY), new Point2d(maxX, maxY));
            }
        }
        #endregion

        #region Properties - Internal
        internal SketchDDXFFile SketchObject
        {
            get { return m_skDxfFile; }
        }
        #endregion

        #region Methods - IDisposable
        /// <summary>
        /// Release the Sketch COM object.
        /// </summary>
        public void Dispose()
        {
            if (m_skDxfFile != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skDxfFile);
                m_skDxfFile = null;
            }
        }
        #endregion

        #region Members
        private SketchDDXFFile  m_skDxfFile;
        #endregion
    }
}
