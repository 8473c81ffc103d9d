using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
    /// <summary>
    /// Read-only collection of the OpenGL extension names
    /// </summary>
    public class OpenGlExtensions : IReadOnlyList<string>, IDisposable
    {
        #region Private data
        private SKETCHLib.SketchDOpenGLInfo m_skOpenGlInfo;
        #endregion

        #region Public properties
        /// <summary>
        /// Gets the item at the specified index
        /// </summary>
        public string this[int index]
        {
            get
            {
                // The string comes back unwrapped, so any null from the info object surfaces as a
                // null item, and after Dispose the call throws.
                return m_skOpenGlInfo.GetExtensionFromIndex(index);
            }
        }

        /// <summary>
        /// Gets the item count
        /// </summary>
        public int Count
        {
            get
            {
                // A disposed collection reports zero extensions.
                if (m_skOpenGlInfo != null)
                    return m_skOpenGlInfo.GetNumberOfExtensions();
                return 0;
            }
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Gets the items enumerator
        /// </summary>
        public IEnumerator<string> GetEnumerator()
        {
            // The loop bound is re-read each step from the info object.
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
        internal OpenGlExtensions(SKETCHLib.SketchDOpenGLInfo skOpenGlInfo)
        {
            m_skOpenGlInfo = skOpenGlInfo;
        }
        #endregion

        #region Dispose pattern
        /// <summary>
        /// Handles the object disposal
        /// </summary>
        public void Dispose()
        {
            if (m_skOpenGlInfo != null)
            {
                // This releases the info object passed to the constructor, ending its use
                // everywhere.
                Marshal.ReleaseComObject(m_skOpenGlInfo);
                m_skOpenGlInfo = null;
            }
        }
        #endregion
    }
}
