using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
    /// <summary>
    /// Read-only collection of the openings of an adjacency or a surface
    /// </summary>
    public class Openings : IReadOnlyList<Opening>, IDisposable
    {
        #region Private data
        /// <summary>
        /// Note it might be an adjacency, the surface or a component block surface.
        /// </summary>
        private object m_skObject;
        #endregion

        #region Public properties
        /// <summary>
        /// Gets the item at the specified index
        /// </summary>
        public Opening this[int index]
        {
            get
            {
                // The call is late-bound, so a missing method surfaces only at run time, and on a
                // null field after Dispose it throws RuntimeBinderException instead of
                // NullReferenceException.
                SKETCHLib.SketchDOpening skOpening = (m_skObject as dynamic).GetOpeningFromIndex(index);
                // A null opening is returned as a null item.
                if (skOpening == null)
                    return null;

                // Each read builds a new wrapper.
                return new Opening(skOpening);
            }
        }

        /// <summary>
        /// Gets the item count
        /// </summary>
        public int Count
        {
            get
            {
                // The count is dispatched dynamically to the adjacency, surface or block surface,
                // and reads zero after disposal.
                if (m_skObject != null)
                    return (m_skObject as dynamic).GetNumberOfOpenings();
                return 0;
            }
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Gets the items enumerator
        /// </summary>
        public IEnumerator<Opening> GetEnumerator()
        {
            // Count is re-evaluated through dynamic dispatch on every pass.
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
        internal Openings(SKETCHLib.SketchAdjacency skAdjacency)
        {
            // The three constructors share one object field, and the dynamic calls work only
            // because each source type exposes the same two opening methods.
            m_skObject = skAdjacency;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal Openings(SKETCHLib.SketchDSurface skSurface)
        {
            m_skObject = skSurface;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal Openings(SKETCHLib.SketchDComponentBlockSurface skComponentSurface)
        {
            m_skObject = skComponentSurface;
        }
        #endregion

        #region Dispose pattern
        /// <summary>
        /// Handles the object disposal
        /// </summary>
        public void Dispose()
        {
            if (m_skObject != null)
            {
                // This releases the object passed to the constructor, whichever of the three types
                // it was.
                Marshal.ReleaseComObject(m_skObject);
                m_skObject = null;
            }
        }
        #endregion
    }
}
