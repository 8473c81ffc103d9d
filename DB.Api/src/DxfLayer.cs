/*
 * Represents one layer of a Sketch DXF file, with a name and an active flag. It holds the file
 * object and a layer index, and passes that index to the file on every get and set. The index is
 * stored as given, with no range check here.
 */
using System;

using SKETCHLib;
using DB.Api.Collections;

namespace DB.Api
{
    public class DxfLayer
    {
        #region Constructors
        internal DxfLayer(
            SketchDDXFFile  skDxfFile,
            int             layerIndex)
        {
            Utility.Param.ThrowIfNull(skDxfFile);
            m_skDxfFile     = skDxfFile;
            m_layerIndex    = layerIndex;
        }
        #endregion

        #region Properties - Public
        public string   Name
        {
            get { return m_skDxfFile.GetLayerName(m_layerIndex); }
            set
            {
                Utility.Param.ThrowIfNull(value);
                m_skDxfFile.SetLayerName(m_layerIndex, value);
            }
        }

        public bool     IsActive
        {
            // Any nonzero result counts as active; the setter converts the bool back to a short
            // for the COM call.
            get { return m_skDxfFile.IsLayerActive(m_layerIndex) != 0; }
            set { m_skDxfFile.SetLayerActive(m_layerIndex, Utility.Convert.ToShort(value)); }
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
            // This releases the file object passed in at construction, because this class holds no
            // separate layer object.
            if (m_skDxfFile != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skDxfFile);
                m_skDxfFile = null;
            }
        }
        #endregion

        #region Members
        private SketchDDXFFile  m_skDxfFile;
        private int             m_layerIndex;
        #endregion
    }
}
