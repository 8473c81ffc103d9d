/*
 * Exposes a native table's records as a read-only list, with lookup by position, by name and by
 * handle. Each lookup queries the table and wraps any non-null result in a new Record, while a
 * null result becomes null. Dispose releases the table, after which Count reports 0 and
 * enumeration yields nothing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DB.Api.Utility;

namespace DB.Api.Collections
{
    public class Records : IReadOnlyList<Record>, IDisposable
    {
        private SKETCHLib.SketchDTable m_skTable;

        public int Count
        {
            get
            {
                if (m_skTable != null)
                    return m_skTable.GetNumberOfRecords();

                return 0;
            }
        }

        public Record this[int index]
        {
            get
            {
                SKETCHLib.SketchDRecord skRecord = m_skTable.GetRecordFromIndex(index);
                if (skRecord == null)
                    return null;

                return new Record(skRecord);
            }
        } 
        
        public Record this[string name]
        {
            get
            {
                // A null name is stopped here, before it reaches the table's name lookup.
                Param.ThrowIfNull(name);

                SKETCHLib.SketchDRecord skRecord = m_skTable.GetRecordFromName(name);
                if (skRecord == null)
                    return null;

                return new Record(skRecord);
            }
        }

        public IEnumerator<Record> GetEnumerator()
        {
            // Count is read again on each pass, so the loop follows the table's current size
            // rather than its size when enumeration began.
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public Record GetRecordFromHandle(int handle)
        {
            SKETCHLib.SketchDRecord skRecord = m_skTable.GetRecordFromHandle(handle);
            if (skRecord == null)
                return null;

            return new Record(skRecord);
        }

        internal Records(SKETCHLib.SketchDTable skTable)
        {
            m_skTable = skTable;
        }

        #region IDisposable Support

        public void Dispose()
        {
            if (m_skTable != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skTable);
                // Clearing the field makes a second Dispose do nothing.
                m_skTable = null;
            }
        }

        #endregion
    }
}
