using System;
using System.Runtime.InteropServices;

namespace DB.Api
{
    /// <summary>
    /// Represents a GBXML Construction.
    /// </summary>
    public class GbXmlConstruction : IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Set to null by Dispose; after that, every getter, including Layers, throws a
        /// NullReferenceException.
        /// </summary>
        private SKETCHLib.SketchDGBXMLConstruction m_skConstruction;

        #endregion

        #region Public Properties

        /// <summary>
        /// The layers on the construction.
        /// </summary>
        public Collections.GbXmlLayers Layers
        {
            get
            {
                // Every read creates a new collection over the same COM construction, so callers
                // should keep one instance rather than reading the property inside a loop.
                return new Collections.GbXmlLayers(m_skConstruction);
            }
        }

        /// <summary>
        /// The ID of the construction.
        /// </summary>
        public string Id
        {
            get
            {
                return m_skConstruction.GetID();
            }
        }

        /// <summary>
        /// The Name of the construction.
        /// </summary>
        public string Name
        {
            get
            {
                return m_skConstruction.GetName();
            }
        }

        /// <summary>
        /// The description of the construction.
        /// </summary>
        public string Description
        {
            get
            {
                return m_skConstruction.GetDescription();
            }
        }

        /// <summary>
        /// The UValue of the construction.
        /// </summary>
        public double UvValue
        {
            get
            {
                return m_skConstruction.GetUValue();
            }
        }

        /// <summary>
        /// The Roughness of the construction.
        /// </summary>
        public double Roughness
        {
            get
            {
                return m_skConstruction.GetRoughness();
            }
        }

        /// <summary>
        /// The Cost of the construction.
        /// </summary>
        public double Cost
        {
            get
            {
                return m_skConstruction.GetCost();
            }
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// The underlying SyraTix Object.
        /// </summary>
        internal SKETCHLib.SketchDGBXMLConstruction SketchObject
        {
            get
            {
                return m_skConstruction;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new instance of the GbXmlConstruction class.
        /// </summary>
        /// <param name="skConstruction">The underlying SketchDGBXMLConstruction object.</param>
        internal GbXmlConstruction(SKETCHLib.SketchDGBXMLConstruction skConstruction)
        {
            // A null COM object is rejected at construction, so the getters only fail after
            // Dispose.
            Utility.Param.ThrowIfNull(skConstruction);

            m_skConstruction = skConstruction;
        }

        #endregion

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Makes repeated Dispose calls harmless. The layer collections handed out earlier keep
            // a reference to the COM object, and that object is released here no matter what those
            // collections do.
            if (m_skConstruction != null)
            {
                Marshal.ReleaseComObject(m_skConstruction);
                m_skConstruction = null;
            }
        }
    }
}
