/*
 * Exposes the warnings held by the sketch module as a read-only list of Warning, querying the
 * module for the count and for each warning by index. Each non-null result becomes a new Warning,
 * and null passes through. Dispose gives up the module reference, so the collection then reports 0
 * warnings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
    public class Warnings : IReadOnlyList<Warning>, IDisposable
    {
        private SKETCHLib.Sketch m_skModule;

        public Warning this[int index]
        {
            get
            {
                // The index is handed to the module as given, and only a null result is handled
                // here.
                SKETCHLib.SketchDWarning skWarn = m_skModule.GetWarningFromIndex(index);
                if (skWarn == null)
                    return null;

                return new Warning(skWarn);
            }
        }

        public int Count
        {
            get
            {
                if (m_skModule != null)
                    return m_skModule.GetNumberOfWarnings();

                return 0;
            }
        }

        public IEnumerator<Warning> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal Warnings(SKETCHLib.Sketch skModule)
        { m_skModule = skModule; }

        #region IDisposable Support
        public void Dispose()
        {
            if (m_skModule != null)
            {
                // This releases the module object itself. Other wrappers sharing its runtime
                // wrapper lose it too.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skModule);
                m_skModule = null;
            }
        }
        #endregion
    }
}
