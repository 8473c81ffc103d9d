using System.Collections.Generic;
using System;
using DB.Api.Utility;

namespace DB.Api.Collections
{
    /// <summary>
    /// Bookmarks.
    /// </summary>
    public class Bookmarks : IReadOnlyList<Building>, IDisposable
    {
        /// <summary>
        /// Bookmarks are stored as buildings, so this list yields Building wrappers.
        /// </summary>
        SKETCHLib.SketchDBuilding m_skBuilding;



        /// <summary>
        /// Gets an Building.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The Building.</returns>
        public Building this[int index]
        {
            get
            {
                SKETCHLib.SketchDBuilding skBuilding = m_skBuilding.GetBookmark(index);
                if (skBuilding == null) return null;
                return new Building(skBuilding);
            }
        }

        /// <summary>
        /// Gets the number of Buildings.
        /// </summary>
        /// <returns>The number of Buildings.</returns>
        public int Count {
            get
            {
                if (m_skBuilding != null) return m_skBuilding.GetNumberOfBookmarks();

                return 0;
            }
        }



        /// <summary>
        /// Remove the bookmark at the index.
        /// </summary>
        /// <param name="index">The index to remove.</param>
        public void Remove(int index)
        {
            // After a removal, later bookmarks may shift to lower indexes, so indexes taken
            // earlier may be stale.
            if (m_skBuilding != null) m_skBuilding.RemoveBookmark(index);
        }

        /// <summary>
        /// Maps the Buildings.
        /// </summary>
        /// <returns>The Buildings.</returns>
        public IEnumerator<Building> GetEnumerator()
        {
            // Count is re-read every pass, so a removal during enumeration shortens the loop.
            for(int i = 0 ; i < Count ; i++) yield return this[i];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }



        internal Bookmarks(SKETCHLib.SketchDBuilding skBuilding)
        {
            m_skBuilding = skBuilding;

            return;
        }

        /// <summary>
        /// Frees all resources used by this object.
        /// </summary>
        public void Dispose()
        {
            if(m_skBuilding != null)
            {
                // This releases the building passed to the constructor, which the caller shares.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skBuilding);
                m_skBuilding = null;
            }

            return;
        }
    }
}
