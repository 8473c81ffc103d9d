using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
    /// <summary>
    /// Read-only collection of the operation schemes of an HVAC loop
    /// </summary>
    public class HvacOperationSchemes : IReadOnlyList<HvacOperationScheme>, IDisposable
    {
        #region Private data
        private SKETCHLib.SketchDHVACLoop m_skHvacLoop;
        #endregion

        #region Public properties
        /// <summary>
        /// Gets the item at the specified index
        /// </summary>
        public HvacOperationScheme this[int index]
        {
            get
            {
                // The indexer has no disposed check, so it throws a NullReferenceException once
                // Dispose has cleared the field.
                SKETCHLib.SketchDHVACOperationScheme skHvacOpScheme = m_skHvacLoop.GetOperationSchemeFromIndex(index);
                // A null scheme becomes a null entry, so enumeration can yield nulls.
                if (skHvacOpScheme == null)
                    return null;

                // Every access creates a fresh wrapper instead of returning a cached one.
                return new HvacOperationScheme(skHvacOpScheme);
            }
        }

        /// <summary>
        /// Gets the item count
        /// </summary>
        public int Count
        {
            get
            {
                // A disposed collection reports zero schemes.
                if (m_skHvacLoop != null)
                    return m_skHvacLoop.GetNumberOfOperationSchemes();
                return 0;
            }
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Gets the items enumerator
        /// </summary>
        public IEnumerator<HvacOperationScheme> GetEnumerator()
        {
            // Count is called through COM on every iteration and reflects live changes to the
            // loop.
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
        internal HvacOperationSchemes(SKETCHLib.SketchDHVACLoop skHvacLoop)
        {
            m_skHvacLoop = skHvacLoop;
        }
        #endregion

        #region Dispose pattern
        /// <summary>
        /// Handles the object disposal
        /// </summary>
        public void Dispose()
        {
            if (m_skHvacLoop != null)
            {
                // This releases the loop given to the constructor, so the code that created this
                // collection must not use that loop after disposal.
                Marshal.ReleaseComObject(m_skHvacLoop);
                m_skHvacLoop = null;
            }
        }
        #endregion
    }
}
