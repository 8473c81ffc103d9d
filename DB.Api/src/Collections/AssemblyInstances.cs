using System.Collections.Generic;
using System;
using DB.Api.Utility;

namespace DB.Api.Collections
{
    /// <summary>
    /// Assembly instances.
    /// </summary>
    public class AssemblyInstances : IReadOnlyList<AssemblyInstance>, IDisposable
    {
        /// <summary>
        /// Held as dynamic because it may be a building or a perimeter block; both expose the same
        /// assembly-instance calls, which are bound at run time.
        /// </summary>
        dynamic m_skObject;



        /// <summary>
        /// Gets an AssemblyInstance.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The AssemblyInstance.</returns>
        public AssemblyInstance this[int index]
        {
            get
            {
                // A null result from the component is passed on as a null entry, not an exception.
                SKETCHLib.SketchDAssemblyInstance skAssemblyInstance = m_skObject.GetAssemblyInstanceFromIndex(index);
                if (skAssemblyInstance == null) return null;
                return new AssemblyInstance(skAssemblyInstance);
            }
        }

        /// <summary>
        /// Gets the number of AssemblyInstances.
        /// </summary>
        /// <returns>The number of AssemblyInstances.</returns>
        public int Count {
            get
            {
                // A disposed collection reports zero items, so enumeration after Dispose yields
                // nothing.
                if (m_skObject != null) return m_skObject.GetNumberOfAssemblyInstances();

                return 0;
            }
        }



        /// <summary>
        /// Maps the AssemblyInstances.
        /// </summary>
        /// <returns>The AssemblyInstances.</returns>
        public IEnumerator<AssemblyInstance> GetEnumerator()
        {
            // Count is read again on every pass, so each step makes a COM call.
            for(int i = 0 ; i < Count ; i++) yield return this[i];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }



        internal AssemblyInstances(SKETCHLib.SketchDBuilding skBuilding)
        {
            m_skObject = skBuilding;

            return;
        }

        internal AssemblyInstances(SKETCHLib.SketchDPerimeterBlock skBuildingBlock)
        {
            m_skObject = skBuildingBlock;

            return;
        }

        /// <summary>
        /// Frees all resources used by this object.
        /// </summary>
        public void Dispose()
        {
            if(m_skObject != null)
            {
                // The building or block passed in stays its owner's, so only this reference is
                // dropped.
                m_skObject = null;
            }

            return;
        }
    }
}
