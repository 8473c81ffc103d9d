using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
    /// <summary>
    /// Read-only collection of the planes of a building
    /// </summary>
    public class Planes : IReadOnlyList<Plane>, IDisposable
    {
        #region Private data
        private SKETCHLib.SketchDBuilding m_skBuilding;
        #endregion

        #region Public properties
        /// <summary>
        /// Gets the item at the specified index
        /// </summary>
        public Plane this[int index]
        {
            get
            {
                // There is no null guard, so indexing a disposed collection throws.
                SKETCHLib.SketchDPlane skPlane = m_skBuilding.GetPlaneFromIndex( index );
                // A missing plane becomes a null entry.
                if( skPlane == null )
                    return null;

                // Each read returns a fresh wrapper object.
                return new Plane( skPlane );
            }
        }

        /// <summary>
        /// Gets the item count
        /// </summary>
        public int Count
        {
            get
            {
                // Once disposed, the count is zero.
                if( m_skBuilding != null )
                    return m_skBuilding.GetNumberOfPlanes();
                return 0;
            }
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Gets the items enumerator
        /// </summary>
        public IEnumerator<Plane> GetEnumerator()
        {
            // The bound is requeried each pass, so planes added during enumeration are included.
            for( int i = 0; i < Count; i++ )
                yield return this[ i ];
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
        internal Planes( SKETCHLib.SketchDBuilding skBuilding )
        {
            m_skBuilding = skBuilding;
        }
        #endregion

        #region Dispose pattern
        /// <summary>
        /// Handles the object disposal
        /// </summary>
        public void Dispose()
        {
            if( m_skBuilding != null )
            {
                // This releases the building passed in, so the building must not be used after
                // this collection is disposed.
                Marshal.ReleaseComObject( m_skBuilding );
                m_skBuilding = null;
            }
        }
        #endregion
    }
}
