using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
    /// <summary>
    /// Read-only collection of the sub-components of an HVAC component
    /// </summary>
    public class HvacSubComponents : IReadOnlyList<HvacComponent>, IDisposable
    {
        #region Private data
        private SKETCHLib.SketchDHVACComponent m_skComponent;
        #endregion

        #region Public properties
        /// <summary>
        /// Gets the item at the specified index
        /// </summary>
        public HvacComponent this[int index]
        {
            get
            {
                // There is no null check, so indexing after Dispose throws even though Count
                // returns zero.
                SKETCHLib.SketchDHVACComponent skHvacComponent = m_skComponent.GetSubComponentFromIndex(index);
                // A null sub-component is passed through as a null item.
                if (skHvacComponent == null)
                    return null;

                // A new wrapper is made on each read, so reference equality between reads does not
                // hold.
                return new HvacComponent(skHvacComponent);
            }
        }

        /// <summary>
        /// Gets the item count
        /// </summary>
        public int Count
        {
            get
            {
                // The count is zero once disposed, so enumerating a disposed collection is an
                // empty no-op.
                if (m_skComponent != null)
                    return m_skComponent.GetNumberOfSubComponents();
                return 0;
            }
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Gets the items enumerator
        /// </summary>
        public IEnumerator<HvacComponent> GetEnumerator()
        {
            // The bound is re-evaluated on each step against the live component.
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
        internal HvacSubComponents(SKETCHLib.SketchDHVACComponent skComponent)
        {
            m_skComponent = skComponent;
        }
        #endregion

        #region Dispose pattern
        /// <summary>
        /// Handles the object disposal
        /// </summary>
        public void Dispose()
        {
            if (m_skComponent != null)
            {
                // This releases the parent component itself, not just this view of it, so other
                // wrappers sharing it lose access.
                Marshal.ReleaseComObject(m_skComponent);
                m_skComponent = null;
            }
        }
        #endregion
    }
}
