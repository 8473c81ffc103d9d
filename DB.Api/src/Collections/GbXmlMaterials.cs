using DB.Api;
using SKETCHLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
    /// <summary>
    /// A collection of <seealso cref="GbXmlMaterial"/> objects.
    /// </summary>
    public class GbXmlMaterials : IReadOnlyList<GbXmlMaterial>, IDisposable
    {

        /******************************************************************************************
         * FIELDS
         ******************************************************************************************/

        /// <summary>
        /// A COM object representing the owning green building XML file or layer.
        /// </summary>
        private dynamic m_skObject;

        /******************************************************************************************
         * PROPERTIES
         ******************************************************************************************/

        /// <summary>
        /// Gets the <seealso cref="GbXmlMaterial"/> at the specified index.
        /// </summary>
        /// <param name="index">
        /// The index of the <seealso cref="GbXmlMaterial"/>.
        /// </param>
        public GbXmlMaterial this[int index]
        {
            // Member calls on the dynamic field are bound at run time, so a GetMaterialFromIndex
            // call that the owning object cannot resolve fails here as a RuntimeBinderException
            // rather than at compile time.
            get
            {
                // The dynamic result is converted to SketchDGBXMLMaterial on assignment; after
                // Dispose the null field makes this call throw.
                SketchDGBXMLMaterial skGbXmlMaterial = m_skObject.GetMaterialFromIndex(index);
                // A null material from COM becomes a null element rather than an empty wrapper.
                if (skGbXmlMaterial == null) return null;
                return new GbXmlMaterial(skGbXmlMaterial);
            }
        }

        /// <summary>
        /// Gets the number of materials in this collection.
        /// </summary>
        public int Count
        {
            get
            {
                // Zero is returned once disposed, which ends enumeration at once instead of
                // calling through a released object.
                if (m_skObject != null)
                {
                    // Bound at run time; the owner may be a file or a layer, and both constructors
                    // expect GetNumberOfMaterials on it.
                    return m_skObject.GetNumberOfMaterials();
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
        public IEnumerator<GbXmlMaterial> GetEnumerator()
        {
            // Count is re-evaluated each pass through the dynamic binder, so every step makes a
            // COM call.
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
        internal GbXmlMaterials(SketchDGBXMLFile skGbXmlFile)
        {
            // The field is dynamic so one collection can serve both a file and a layer owner,
            // which share the material methods without a common typed interface here.
            m_skObject = skGbXmlFile;
        }

        /// <summary>
        /// Internal constructor.
        /// </summary>
        /// <param name="skGbXmlLayer"></param>
        internal GbXmlMaterials(SketchDGBXMLLayer skGbXmlLayer)
        {
            m_skObject = skGbXmlLayer;
        }

        /******************************************************************************************
         * METHODS
         ******************************************************************************************/
        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Dispose releases whichever owner object was passed in, so after it the file or layer
            // reference given to the constructor can no longer be used.
            if (m_skObject != null)
            {
                // Release the underlying COM object
                Marshal.ReleaseComObject(m_skObject);
                m_skObject = null;
            }
        }
    }
}
