using System.Collections.Generic;
using System;
using DB.Api.Utility;

namespace DB.Api.Collections
{
    /// <summary>
    /// CfdLogEntries.
    /// </summary>
    public class CfdLogEntries : IReadOnlyList<string>, IDisposable
    {
        SKETCHLib.Sketch m_skModule;



        /// <summary>
        /// Get the CFD Log.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The CFD Log.</returns>
        public string this[int index]
        {
            get
            {
                return m_skModule.GetCFDLogEntry(index);
            }
        }

        /// <summary>
        /// Gets the number of CFD Log entries.
        /// </summary>
        public int Count {
            get
            {
                // No null check, so reading Count after Dispose throws instead of giving zero.
                return m_skModule.GetNumberOfCFDLogEntries();
            }
        }



        /// <summary>
        /// Maps CFD Log entries.
        /// </summary>
        /// <returns>The CFD Log entries.</returns>
        public IEnumerator<string> GetEnumerator()
        {
            // Count is read on every pass, so new log lines added during enumeration are included.
            for(int i = 0 ; i < Count ; i++) yield return this[i];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }



        internal CfdLogEntries(SKETCHLib.Sketch skModule)
        {
            m_skModule = skModule;

            return;
        }

        /// <summary>
        /// Frees all resources used by this object.
        /// </summary>
        public void Dispose()
        {
            if(m_skModule != null)
            {
                // Releases the module shared with the caller.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skModule);
                m_skModule = null;
            }

            return;
        }
    }
}
