using System.Collections.Generic;
using System;
using DB.Api.Utility;

namespace DB.Api.Collections
{
    /// <summary>
    /// Categories.
    /// </summary>
    public class Categories : IReadOnlyList<string>, IDisposable
    {
        SKETCHLib.SketchDTable m_table;



        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The category.</returns>
        public string this[int index]
        {
            get
            {
                return m_table.GetCategoryFromIndex(index);
            }

            set
            {
                // Null categories are rejected before reaching the table.
                Param.ThrowIfNull(value);
                // The setter writes into the table, even though the list is exposed as read-only.
                m_table.SetCategoryByIndex(index, value);
            }
        }

        /// <summary>
        /// Gets the number of categories.
        /// </summary>
        /// <returns>The number of categories.</returns>
        public int Count {
            get
            {
                // Zero after Dispose; the indexer, however, would throw on the cleared table.
                if (m_table != null) return m_table.GetNumberOfCategories();

                return 0;
            }
        }



        /// <summary>
        /// Maps the categories.
        /// </summary>
        /// <returns>The categories.</returns>
        public IEnumerator<string> GetEnumerator()
        {
            // Each step re-reads Count through COM.
            for(int i = 0 ; i < Count ; i++) yield return this[i];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }



        internal Categories(SKETCHLib.SketchDTable skTable)
        {
            m_table = skTable;

            return;
        }

        /// <summary>
        /// Frees all resources used by this object.
        /// </summary>
        public void Dispose()
        {
            if(m_table != null)
            {
                // Releases the table shared with the caller.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_table);
                m_table = null;
            }

            return;
        }
    }
}
