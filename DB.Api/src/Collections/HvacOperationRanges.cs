/*
 * Presents the ranges of an HVAC operation scheme as an indexed list by forwarding the indexer and
 * Count to the wrapped scheme object. The enumerator walks indices up to Count, and each fetched
 * range is wrapped in a new HvacOperationRange. Count also has a setter that passes a new range
 * count to the scheme. Dispose releases the scheme's COM reference, after which Count reports
 * zero.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
    /// <summary>
    /// Read-only collection of the ranges of an HVAC operation scheme
    /// </summary>
    public class HvacOperationRanges : IReadOnlyList<HvacOperationRange>, IDisposable
    {
        #region Private data
        private SKETCHLib.SketchDHVACOperationScheme m_skHvacOpScheme;
        #endregion

        #region Public properties
        /// <summary>
        /// Gets the item at the specified index
        /// </summary>
        public HvacOperationRange this[int index]
        {
            get
            {
                SKETCHLib.SketchDHVACOperationRange skHvacOpRange = m_skHvacOpScheme.GetRangeFromIndex(index);
                // A null range from the scheme is returned as null rather than wrapped.
                if (skHvacOpRange == null)
                    return null;

                // Each read builds a new wrapper, so two reads of one index give distinct objects.
                return new HvacOperationRange(skHvacOpRange);
            }
        }

        /// <summary>
        /// Gets the item count
        /// </summary>
        public int Count
        {
            get
            {
                if (m_skHvacOpScheme != null)
                    return m_skHvacOpScheme.GetNumberOfRanges();
                return 0;
            }
            set
            {
                // Forwards the requested number of ranges straight to the scheme.
                m_skHvacOpScheme.SetNumberOfRanges(value);
            }
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Gets the items enumerator
        /// </summary>
        public IEnumerator<HvacOperationRange> GetEnumerator()
        {
            // Count is re-read on every pass, so if it drops from 5 to 3 after index 1 is yielded,
            // the loop stops after index 2.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        internal HvacOperationRanges(SKETCHLib.SketchDHVACOperationScheme skHvacOpScheme)
        {
            m_skHvacOpScheme = skHvacOpScheme;
        }
        #endregion

        #region Dispose pattern
        /// <summary>
        /// Handles the object disposal
        /// </summary>
        public void Dispose()
        {
            if (m_skHvacOpScheme != null)
            {
                Marshal.ReleaseComObject(m_skHvacOpScheme);
                // Clearing the field makes a second Dispose call do nothing.
                m_skHvacOpScheme = null;
            }
        }
        #endregion
    }
}
