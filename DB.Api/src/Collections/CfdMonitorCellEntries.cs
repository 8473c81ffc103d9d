using System.Collections.Generic;
using System;
using DB.Api.Utility;

namespace DB.Api.Collections
{
    /// <summary>
    /// CFD monitor cells.
    /// </summary>
    public class CfdMonitorCellEntries : IReadOnlyList<string>, IDisposable
    {
        SKETCHLib.Sketch m_skModule;

        /// <summary>
        /// Fixes which monitor cell this list reads entries from.
        /// </summary>
        readonly int m_cellIndex;



        /// <summary>
        /// Gets the CFD monitor cell at the index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The CFD monitor cell.</returns>
        public string this[int index]
        {
            get
            {
                // Index is the entry within the cell picked by m_cellIndex, not a cell index.
                return m_skModule.GetCFDMonitorCellEntry(m_cellIndex, index);
            }
        }

        /// <summary>
        /// Gets the number of monitor cells.
        /// </summary>
        public int Count {
            get
            {
                // Throws after Dispose because the module reference has been cleared.
                return m_skModule.GetNumberCFDMonitorCellEntries(m_cellIndex);
            }
        }



        /// <summary>
        /// Maps the CFD cells.
        /// </summary>
        /// <returns>The CFD monitor cell.</returns>
        public IEnumerator<string> GetEnumerator()
        {
            // Count is re-read through COM on each step.
            for(int i = 0 ; i < Count ; i++) yield return this[i];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }



        internal CfdMonitorCellEntries(SKETCHLib.Sketch skModule, int cellIndex)
        {
            m_skModule = skModule;

            m_cellIndex = cellIndex;

            return;
        }

        /// <summary>
        /// Frees all resources used by this object.
        /// </summary>
        public void Dispose()
        {
            if(m_skModule != null)
            {
                // Releases the shared module, so other wrappers holding it must not use it
                // afterwards.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skModule);
                m_skModule = null;
            }

            return;
        }
    }
}
