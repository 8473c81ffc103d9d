using System.Collections.Generic;
using System;
using DB.Api.Utility;

namespace DB.Api.Collections
{
    /// <summary>
    /// Buildings.
    /// </summary>
    public class Buildings : IReadOnlyList<Building>, IDisposable
    {
        SKETCHLib.SketchDSite m_skSite;



        /// <summary>
        /// Gets the building.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The building.</returns>
        public Building this[int index]
        {
            get
            {
                // The second argument is always passed as -1 by this wrapper.
                SKETCHLib.SketchDBuilding skBuilding = m_skSite.GetBuildingFromIndex(index, -1);
                if (skBuilding == null) return null;
                return new Building(skBuilding);
            }
        }

        /// <summary>
        /// Gets the number of buildings.
        /// </summary>
        /// <returns>The number of buildings.</returns>
        public int Count {
            get
            {
                // Returns zero after Dispose, so a disposed collection is simply empty.
                if (m_skSite != null) return m_skSite.GetNumberOfBuildings();

                return 0;
            }
        }



        /// <summary>
        /// Maps the buildings.
        /// </summary>
        /// <returns>The buildings.</returns>
        public IEnumerator<Building> GetEnumerator()
        {
            // Count is evaluated each step, so changes to the site show up mid-loop.
            for(int i = 0 ; i < Count ; i++) yield return this[i];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }



        internal Buildings(SKETCHLib.SketchDSite skSite)
        {
            m_skSite = skSite;

            return;
        }

        /// <summary>
        /// Frees all resources used by this object.
        /// </summary>
        public void Dispose()
        {
            if(m_skSite != null)
            {
                // The site object passed in is released here and must not be used by its owner
                // afterwards.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skSite);
                m_skSite = null;
            }

            return;
        }
    }
}
