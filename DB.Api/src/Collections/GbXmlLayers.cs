using DB.Api;
using SKETCHLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
    /// <summary>
    /// A collection of layers associated with a <seealso cref="GbXmlFile"/>
    /// or <seealso cref="GbXmlConstruction"/>.
    /// </summary>
    public class GbXmlLayers : IReadOnlyList<GbXmlLayer>, IDisposable
    {

        /******************************************************************************************
         * FIELDS
         ******************************************************************************************/

        /// <summary>
        /// A COM object representing the owning <seealso cref="GbXmlFile"/>
        /// or <seealso cref="GbXmlConstruction"/> object.
        /// </summary>
        private dynamic m_skObject;

        /******************************************************************************************
         * PROPERTIES
         ******************************************************************************************/

        /// <summary>
        /// Gets the <seealso cref="GbXmlLayer"/> at the specified index.
        /// </summary>
        /// <param name="index">
        /// The index of the <seealso cref="GbXmlLayer"/>.
        /// </param>
        public GbXmlLayer this[int index]
        {
            get
            {
                // Bound at run time against either a file or a construction; a member the owner
                // lacks surfaces as a RuntimeBinderException, and after Dispose this call throws
                // because the field is null.
                SketchDGBXMLLayer skGbXmlLayer = m_skObject.GetLayerFromIndex(index);
                // A null layer from COM maps to a null element, so enumeration may yield nulls.
                if (skGbXmlLayer == null) return null;
                // A fresh wrapper is created on every access, so identical indexes return
                // different objects.
                return new GbXmlLayer(skGbXmlLayer);
            }
        }

        /// <summary>
        /// Gets the number of layers in this collection.
        /// </summary>
        public int Count
        {
            get
            {
                // Returns zero after Dispose, giving an empty enumeration instead of an exception.
                if (m_skObject != null)
                {
                    // Both owner kinds are expected to expose GetNumberOfLayers; its result is
                    // converted from dynamic to int on return.
                    return m_skObject.GetNumberOfLayers();
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Gets an <seealso cref="IEnumerator"/> object that can iterate through this collection.
        /// </summary>
        /// <returns>
        /// An <seealso cref="IEnumerator"/> object that can iterate through this collection.
        /// </returns>
        public IEnumerator<GbXmlLayer> GetEnumerator()
        {
            // Count is re-read each pass through a dynamic COM call, so the end point can shift if
            // the owner's layers change mid-loop.
            for (int i = 0; i < this.Count; i++)
            {
                yield return this[i];
            }

            // All done
            yield break;
        }

        /// <summary>
        /// Gets an <seealso cref="IEnumerator"/> object that can iterate through this collection.
        /// </summary>
        /// <returns>
        /// An <seealso cref="IEnumerator"/> object that can iterate through this collection.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /******************************************************************************************
         * CONSTRUCTORS
         ******************************************************************************************/
        /// <summary>
        /// Internal constructor.
        /// </summary>
        /// <param name="skGbXmlFile"></param>
        internal GbXmlLayers(SketchDGBXMLFile skGbXmlFile)
        {
            // Dynamic storage lets the file and construction owners share this code without a
            // common typed interface.
            m_skObject = skGbXmlFile;
        }

        /// <summary>
        /// Internal constructor.
        /// </summary>
        /// <param name="skGbXmlConstruction"></param>
        internal GbXmlLayers(SketchDGBXMLConstruction skGbXmlConstruction)
        {
            m_skObject = skGbXmlConstruction;
        }

        /******************************************************************************************
         * METHODS
         ******************************************************************************************/
        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Repeat calls do nothing because the field is cleared after release; the released
            // object is the one passed to the constructor, so the caller must not release it too.
            if (m_skObject != null)
            {
                // Release the underlying COM object
                Marshal.ReleaseComObject(m_skObject);
                m_skObject = null;
            }
        }
    }
}
