using DB.Api;
using SKETCHLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
    /// <summary>
    /// A collection of GBXML window type solar heat gain coefficients.
    /// </summary>
    public class GbXmlSolarHeatGainCoefficients : IReadOnlyList<string>, IDisposable
    {
        /******************************************************************************************
         * FIELDS
         ******************************************************************************************/

        /// <summary>
        /// A COM object representing the owning <seealso cref="GbXmlWindowType"/>.
        /// </summary>
        private SketchDGBXMLWindowType m_skWindowType;

        /******************************************************************************************
         * PROPERTIES
         ******************************************************************************************/

        /// <summary>
        /// Gets the <seealso cref="string"/> at the specified index.
        /// </summary>
        /// <param name="index">
        /// The index of the <seealso cref="string"/>.
        /// </param>
        public string this[int index]
        {
            // No null guard here, unlike Count: once disposed, indexing throws
            // NullReferenceException, and out-of-range indexes are left for the COM method to
            // handle.
            get { return m_skWindowType.GetSolarHeatGainCoefficientFromIndex(index); }
        }

        /// <summary>
        /// Gets the number of HGC's.
        /// </summary>
        public int Count
        {
            get
            {
                if (m_skWindowType != null)
                {
                    // Zero coefficients is a normal case and gives an empty enumeration.
                    return m_skWindowType.GetNumberOfSolarHeatGainCoefficients();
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
        public IEnumerator<string> GetEnumerator()
        {
            // Count is fetched through COM on each loop test, so the number of coefficients is not
            // fixed when enumeration starts.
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
        /// <param name="skGbXmlWindowType"></param>
        internal GbXmlSolarHeatGainCoefficients(SketchDGBXMLWindowType skGbXmlWindowType)
        {
            // The collection owns this window type reference, and disposing it releases the COM
            // object, so any other wrapper still holding the same window type may be left with a
            // released object.
            m_skWindowType = skGbXmlWindowType;
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Safe to call more than once, because the field is cleared after the first release.
            if (m_skWindowType != null)
            {
                // Release the underlying COM object
                Marshal.ReleaseComObject(m_skWindowType);
                m_skWindowType = null;
            }
        }
    }
}
