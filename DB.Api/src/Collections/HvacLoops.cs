using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
    /// <summary>
    /// Read-only collection of the HVAC loops of a network
    /// </summary>
    public class HvacLoops : IReadOnlyList<HvacLoop>, IDisposable
    {
        #region Private data
        private SKETCHLib.SketchDHVACNetwork m_skNetwork;
        #endregion

        #region Public properties
        /// <summary>
        /// Gets the item at the specified index
        /// </summary>
        public HvacLoop this[int index]
        {
            get
            {
                // The indexer does no null check on the wrapped object, so after Dispose this line
                // throws a NullReferenceException instead of returning null.
                SKETCHLib.SketchDHVACLoop skLoop = m_skNetwork.GetLoopFromIndex(index);
                // A null from the network maps to a null entry rather than an exception, so
                // callers and enumerations must expect null items.
                if (skLoop == null)
                    return null;

                // Each read builds a new wrapper, so two reads of the same index give distinct
                // objects.
                return new HvacLoop(skLoop);
            }
        }

        /// <summary>
        /// Gets the item count
        /// </summary>
        public int Count
        {
            get
            {
                // After Dispose the field is null, so the count drops to zero and enumeration
                // yields nothing.
                if (m_skNetwork != null)
                    return m_skNetwork.GetNumberOfLoops();
                return 0;
            }
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Gets the items enumerator
        /// </summary>
        public IEnumerator<HvacLoop> GetEnumerator()
        {
            // Count is re-read from the network on every pass, so loops added or removed during
            // enumeration change how far it runs.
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
        internal HvacLoops(SKETCHLib.SketchDHVACNetwork skHvacNetwork)
        {
            m_skNetwork = skHvacNetwork;
        }
        #endregion

        #region Dispose pattern
        /// <summary>
        /// Handles the object disposal
        /// </summary>
        public void Dispose()
        {
            if (m_skNetwork != null)
            {
                // This releases the network passed to the constructor, so the caller must not go
                // on using that object once this collection is disposed.
                Marshal.ReleaseComObject(m_skNetwork);
                m_skNetwork = null;
            }
        }
        #endregion
    }
}
