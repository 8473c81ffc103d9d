using System;
using System.Runtime.InteropServices;

namespace DB.Api
{
    /// <summary>
    /// Represents a GBXML Layer.
    /// </summary>
    public class GbXmlLayer : IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Set to null on Dispose; after that, Id and Materials throw a NullReferenceException.
        /// </summary>
        private SKETCHLib.SketchDGBXMLLayer m_skLayer;

        #endregion

        #region Public Properties

        /// <summary>
        /// The materials on the layer.
        /// </summary>
        public Collections.GbXmlMaterials Materials
        {
            get
            {
                // Each read wraps the same COM layer in a new collection; nothing is cached here.
                return new Collections.GbXmlMaterials(m_skLayer);
            }
        }

        /// <summary>
        /// The ID of the layer.
        /// </summary>
        public string Id
        {
            get
            {
                return m_skLayer.GetID();
            }
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// The underlying SyraTix Object.
        /// </summary>
        internal SKETCHLib.SketchDGBXMLLayer SketchObject
        {
            get
            {
                return m_skLayer;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new instance of the GbXmlLayer class.
        /// </summary>
        /// <param name="skLayer">The underlying SketchDGBXMLLayer object.</param>
        internal GbXmlLayer(SKETCHLib.SketchDGBXMLLayer skLayer)
        {
            // Rejects a null COM object, so a layer wrapper always starts out valid.
            Utility.Param.ThrowIfNull(skLayer);

            m_skLayer = skLayer;
        }

        #endregion

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // A second Dispose call does nothing. Material collections obtained earlier still
            // point at the COM object released here.
            if (m_skLayer != null)
            {
                Marshal.ReleaseComObject(m_skLayer);
                m_skLayer = null;
            }
        }
    }
}
