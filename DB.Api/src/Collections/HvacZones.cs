using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
    /// <summary>
    /// Read-only collection of the zones of an HVAC zone group
    /// </summary>
    public class HvacZones : IReadOnlyList<HvacZone>, IDisposable
    {
        #region Private data
        private SKETCHLib.SketchDHVACZoneGroup m_skZoneGroup;
        #endregion

        #region Public properties
        /// <summary>
        /// Gets the item at the specified index
        /// </summary>
        public HvacZone this[int index]
        {
            get
            {
                // There is no disposed check, so after Dispose this throws instead of returning
                // null.
                SKETCHLib.SketchDHVACZone skZone = m_skZoneGroup.GetZoneFromIndex(index);
                // A null zone becomes a null item rather than an error.
                if (skZone == null)
                    return null;

                // Repeated reads of one index yield separate wrapper instances.
                return new HvacZone(skZone);
            }
        }

        /// <summary>
        /// Gets the item count
        /// </summary>
        public int Count
        {
            get
            {
                // Disposal makes the count read as zero.
                if (m_skZoneGroup != null)
                    return m_skZoneGroup.GetNumberOfZones();
                return 0;
            }
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Gets the items enumerator
        /// </summary>
        public IEnumerator<HvacZone> GetEnumerator()
        {
            // Count is re-read through COM on each pass, so adding or removing zones mid-loop
            // changes the number yielded.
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
        internal HvacZones(SKETCHLib.SketchDHVACZoneGroup skHvacZoneGroup)
        {
            m_skZoneGroup = skHvacZoneGroup;
        }
        #endregion

        #region Dispose pattern
        /// <summary>
        /// Handles the object disposal
        /// </summary>
        public void Dispose()
        {
            if (m_skZoneGroup != null)
            {
                // This releases the zone group given to the constructor, which other holders of
                // that group may still reference.
                Marshal.ReleaseComObject(m_skZoneGroup);
                m_skZoneGroup = null;
            }
        }
        #endregion
    }
}
