using System.Collections.Generic;
using System;
using DB.Api.Utility;

namespace DB.Api.Collections
{
    /// <summary>
    /// CFD monitor cells.
    /// </summary>
    public class CfdMonitorCellNames : IReadOnlyList<string>, IDisposable
    {
        SKETCHLib.Sketch m_skModule;



        /// <summary>
        /// Gets the CFD monitor cell name at the index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The cell names.</returns>
        public string this[int index]
        {
            get
            {
                // The position here matches the cell index given to CfdMonitorCellEntries.
                return m_skModule.GetCFDMonitorCellName(index);
            }
        }

        /// <summary>
        /// Gets the number of monitor cells.
        /// </summary>
        public int Count {
            get
            {
                // No null check, so this throws after Dispose.
                return m_skModule.GetNumberOfCFDMonitorCells();
            }
        }



        /// <summary>
        /// Maps CFD cells.
        /// </summary>
        /// <returns>The CFD monitor cells.</returns>
        public IEnumerator<string> GetEnumerator()
        {
            // Each pass re-reads Count through COM.
            for(int i = 0 ; i < Count ; i++) yield return this[i];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }



        internal CfdMonitorCellNames(SKETCHLib.Sketch skModule)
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
                // Releases the module passed in, which may also be held by other wrappers.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skModule);
                m_skModule = null;
            }

            return;
        }
    }
}
