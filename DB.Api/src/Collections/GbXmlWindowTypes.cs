using DB.Api;
using SKETCHLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
    /// <summary>
    /// A collection of green building XML window types.
    /// </summary>
    public class GbXmlWindowTypes : IReadOnlyList<GbXmlWindowType>, IDisposable
    {

        /******************************************************************************************
         * FIELDS
         ******************************************************************************************/

        /// <summary>
        /// A COM object representing the SyraTix green building XML file.
        /// </summary>
        private SketchDGBXMLFile m_skGbXmlFile;

        /******************************************************************************************
         * PROPERTIES
         ******************************************************************************************/

        /// <summary>
        /// Gets the <seealso cref="GbXmlWindowType"/> at the specified index.
        /// </summary>
        /// <param name="index">
        /// The index of the <seealso cref="GbXmlWindowType"/>.
        /// </param>
        public GbXmlWindowType this[int index]
        {
            get
            {
                // After Dispose the field is null, so indexing throws NullReferenceException while
                // Count quietly reports zero; index range checking is left to the COM method.
                SketchDGBXMLWindowType skGbXmlWindowType = m_skGbXmlFile.GetWindowTypeFromIndex(index);
                // A null from the COM side maps to a null element rather than a wrapper around
                // nothing, so enumeration can yield null entries.
                if (skGbXmlWindowType == null) return null;
                // Each access builds a new wrapper, so two reads of the same index give distinct
                // objects; callers must not rely on reference equality.
                return new GbXmlWindowType(skGbXmlWindowType);
            }
        }

        /// <summary>
        /// Gets the number of window types in this file.
        /// </summary>
        public int Count
        {
            get
            {
                // Count returns zero once disposed, which makes enumeration of a disposed
                // collection end immediately instead of throwing.
                if (m_skGbXmlFile != null)
                {
                    return m_skGbXmlFile.GetNumberOfWindowTypes();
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
        public IEnumerator<GbXmlWindowType> GetEnumerator()
        {
            // Count is re-read through COM on every pass, so each step costs a cross-boundary call
            // and a change in the file's window types during iteration shifts the end point.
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
        internal GbXmlWindowTypes(SketchDGBXMLFile skGbXmlFile)
        {
            // The collection takes ownership of the file object: disposing it releases this
            // reference, so the caller must not dispose it separately.
            m_skGbXmlFile = skGbXmlFile;
        }

        /******************************************************************************************
         * METHODS
         ******************************************************************************************/
        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // The null check makes repeated Dispose calls harmless; the second call finds the
            // field already cleared.
            if (m_skGbXmlFile != null)
            {
                // Release the underlying COM object
                Marshal.ReleaseComObject(m_skGbXmlFile);
                // Clearing the field after release is what lets Count and the loop see an empty
                // collection rather than touch a released object.
                m_skGbXmlFile = null;
            }
        }
    }
}
