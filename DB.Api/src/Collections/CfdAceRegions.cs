using System.Collections.Generic;
using System;
using DB.Api.Utility;

namespace DB.Api.Collections
{
    /// <summary>
    /// CFD ACE regions.
    /// </summary>
    public class CfdAceRegions : IReadOnlyList<BoundingBox3d>, IDisposable
    {
        SKETCHLib.Sketch m_skModule;



        /// <summary>
        /// Get the bounding volume for the index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The bounding volume, or null if there is none.</returns>
        public BoundingBox3d this[int index]
        {
            get
            {
                // A non-zero return marks a region as found; otherwise the default box is
                // returned.
                var ret = default(BoundingBox3d);

                var x = 0.0;
                var y = 0.0;
                var z = 0.0;
                var dx = 0.0;
                var dy = 0.0;
                var dz = 0.0;
                if (m_skModule.GetCFDACERegion(index, ref x, ref y, ref z, ref dx, ref dy, ref dz) != 0)
                {
                    var pt1 = new SKETCHLib.SketchDPoint
                    {
                        X = x,
                        Y = y,
                        Z = z
                    };

                    // The component returns a corner plus extents, so the far corner is the sum.
                    // For example x=1, dx=4 gives a far X of 5.
                    var pt2 = new SKETCHLib.SketchDPoint
                    {
                        X = x + dx,
                        Y = y + dy,
                        Z = z + dz
                    };

                    ret = new BoundingBox3d(pt1, pt2);
                }

                return ret;
            }
        }

        /// <summary>
        /// Gets the number of CFD ACE regions.
        /// </summary>
        public int Count {
            get
            {
                // Unlike the other lists, this has no null check, so it throws after Dispose.
                return m_skModule.GetNumberOfCFDACERegions();
            }
        }



        /// <summary>
        /// Maps the CFD ACE regions.
        /// </summary>
        /// <returns>The CFD ACE regions.</returns>
        public IEnumerator<BoundingBox3d> GetEnumerator()
        {
            // Count is re-read on every pass through COM.
            for(int i = 0 ; i < Count ; i++) yield return this[i];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }



        internal CfdAceRegions(SKETCHLib.Sketch skModule)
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
                // This releases the module passed in, so other wrappers sharing it must not use it
                // afterwards.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skModule);
                m_skModule = null;
            }

            return;
        }
    }
}
