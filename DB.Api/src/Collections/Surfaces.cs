/*
 * Shows a zone's surfaces as a read-only list of Surface, reading the count and each surface from
 * the zone whenever asked. Items are wrapped anew on every access and never cached, and a null
 * lookup returns null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
    public class Surfaces : IReadOnlyList<Surface>, IDisposable
    {
        private SKETCHLib.SketchDZone m_skZone;

        public Surface this[int index]
        {
            get
            {
                SKETCHLib.SketchDSurface skSurf = m_skZone.GetSurfaceFromIndex(index);
                if (skSurf == null)
                    return null;

                return new Surface(skSurf);
            }
        }

        public int Count
        {
            get
            {
                // After Dispose the field is null, so the count falls back to 0 and enumeration
                // yields nothing.
                if (m_skZone != null)
                    return m_skZone.GetNumberOfSurfaces();

                return 0;
            }
        }

        public IEnumerator<Surface> GetEnumerator()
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

        internal Surfaces(SKETCHLib.SketchDZone skZone)
        { m_skZone = skZone; }

        #region IDisposable Support
        public void Dispose()
        {
            if (m_skZone != null)
            {
                // This releases the zone object, not a separate surface list.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skZone);
                m_skZone = null;
            }
        }
        #endregion
    }
}
