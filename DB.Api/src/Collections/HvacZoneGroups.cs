using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
    /// <summary>
    /// Read-only collection of the zone groups of an HVAC network
    /// </summary>
    public class HvacZoneGroups : IReadOnlyList<HvacZoneGroup>, IDisposable
    {
        #region Private data
        private SKETCHLib.SketchDHVACNetwork m_skNetwork;
        #endregion

        #region Public properties
        /// <summary>
        /// Gets the item at the specified index
        /// </summary>
        public HvacZoneGroup this[int index]
        {
            get
            {
                // The indexer is unguarded, so after Dispose it throws a NullReferenceException.
                SKETCHLib.SketchDHVACZoneGroup skZoneGroup = m_skNetwork.GetZoneGroupFromIndex(index);
                // A missing group is returned as null, so callers must check for null items.
                if (skZoneGroup == null)
                    return null;

                // Each read creates a distinct wrapper object.
                return new HvacZoneGroup(skZoneGroup);
            }
        }

        /// <summary>
        /// Gets the item count
        /// </summary>
        public int Count
        {
            get
            {
                // The count falls back to zero after disposal.
                if (m_skNetwork != null)
                    return m_skNetwork.GetNumberOfZoneGroups();
                return 0;
            }
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Gets the items enumerator
        /// </summary>
        public IEnumerator<HvacZoneGroup> GetEnumerator()
        {
            // The count is requeried every iteration, so changes to the network during enumeration
            // affect the result.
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
        internal HvacZoneGroups(SKETCHLib.SketchDHVACNetwork skHvacNetwork)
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
                // This releases the shared network passed in, so it must not be used after this
                // collection is disposed.
                Marshal.ReleaseComObject(m_skNetwork);
                m_skNetwork = null;
            }
        }
        #endregion
    }
}
