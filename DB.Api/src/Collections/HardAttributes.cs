/*
 * Wraps one of several sketch COM objects as a read-only, indexable list of DataObject attributes.
 * The count and each element are fetched from the COM object on every access rather than cached.
 * Enumeration walks indices from zero, re-reading Count at each step, and Dispose releases the
 * wrapped COM object.
 */
using System;
using System.Collections.Generic;

namespace DB.Api.Collections
{
    public class HardAttributes : IReadOnlyList<DataObject> ,IDisposable
    {
        /// <summary>
        /// This field is late-bound, so any of the five constructor types works if it exposes the
        /// two attribute methods; a missing method only shows up at runtime.
        /// </summary>
        private dynamic m_skObject;

        public DataObject this[int index]
        {
            get
            {
                SKETCHLib.SketchDDataObject skDataObj = m_skObject.GetHardAttributeFromIndex(index);

                // A null COM result becomes a null element, so enumeration can yield nulls.
                if (skDataObj == null)
                    return null;

                return new DataObject(skDataObj);
            }
        }

        public int Count
        {
            get
            {
                // Once Dispose has cleared the field, the list reports zero elements.
                if (m_skObject != null)
                    return m_skObject.GetNumberOfHardAttributes();
                else
                    return 0;
            }
        }

        public IEnumerator<DataObject> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal HardAttributes(SKETCHLib.SketchDSurface skSurface)
        {
            m_skObject = skSurface;
        }

        internal HardAttributes(SKETCHLib.SketchDBuilding skBuilding)
        {
            m_skObject = skBuilding;
        }

        internal HardAttributes(SKETCHLib.SketchDPerimeterBlock skBlock)
        {
            m_skObject = skBlock;
        }

        internal HardAttributes(SKETCHLib.SketchDZone skZone)
        {
            m_skObject = skZone;
        }

        internal HardAttributes(SKETCHLib.ISketchDComponentBlockSurface skComponentSurface)
        {
            m_skObject = skComponentSurface;
        }

        public void Dispose()
        {
            if (m_skObject != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skObject);
                m_skObject = null;
            }
        }
    }
}
