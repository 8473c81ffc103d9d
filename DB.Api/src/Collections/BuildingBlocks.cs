using System.Collections.Generic;
using System;
using DB.Api.Utility;

namespace DB.Api.Collections
{
    /// <summary>
    /// Building blocks.
    /// </summary>
    public class BuildingBlocks : IReadOnlyList<BuildingBlock>, IDisposable
    {
        SKETCHLib.SketchDBuilding m_skBuilding;



        /// <summary>
        /// Gets a building block.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The building block.</returns>
        public BuildingBlock this[int index]
        {
            get
            {
                // Calling the indexer after Dispose throws, since the building reference has been
                // cleared.
                SKETCHLib.SketchDPerimeterBlock skBlock = m_skBuilding.GetPerimeterBlockFromIndex(index);
                if (skBlock == null) return null;
                return new BuildingBlock(skBlock);
            }
        }

        /// <summary>
        /// Gets a building block.
        /// </summary>
        /// <param name="idfName">The name.</param>
        /// <returns>The building block.</returns>
        public BuildingBlock this[string idfName]
        {
            get
            {
                // Lookup is by IDF name; an unknown name gives null rather than an exception.
                SKETCHLib.SketchDPerimeterBlock skBlock = m_skBuilding.GetPerimeterBlockFromIDFName(idfName);
                if (skBlock == null) return null;
                return new BuildingBlock(skBlock);
            }
        }

        /// <summary>
        /// Gets the number of building blocks.
        /// </summary>
        /// <returns>The number of building blocks.</returns>
        public int Count {
            get
            {
                // Zero once disposed, so enumeration stops at once.
                if (m_skBuilding != null) return m_skBuilding.GetNumberOfPerimeterBlocks();

                return 0;
            }
        }



        /// <summary>
        /// Maps the building blocks.
        /// </summary>
        /// <returns>The building blocks.</returns>
        public IEnumerator<BuildingBlock> GetEnumerator()
        {
            // The loop calls Count on each pass, costing one COM call per step.
            for(int i = 0 ; i < Count ; i++) yield return this[i];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }



        internal BuildingBlocks(SKETCHLib.SketchDBuilding skBuilding)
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
                // The shared building is released, so other wrappers holding it must not use it
                // afterwards.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skBuilding);
                m_skBuilding = null;
            }

            return;
        }
    }
}
