/*
 * Wraps a SketchDTable COM object and exposes its records, categories and fields as collection
 * wrappers. Record, field and file operations are forwarded to the COM table. AddRecord returns a
 * Record wrapper or throws, while the remove and save methods return bools in which nonzero means
 * success.
 */
using System;

namespace DB.Api
{
    public class Table : IDisposable
    {
        #region Field

        private SKETCHLib.SketchDTable m_skTable;

        #endregion Field

        #region Properties

        /// <summary>
        /// Each read creates a new Records collection, and nothing is cached.
        /// </summary>
        public Collections.Records Records
        {
            get
            {
                return new Collections.Records(m_skTable);
            }
        }

        public Collections.Categories Categories
        {
            get
            {
                return new Collections.Categories(m_skTable);
            }
        }

        public Collections.Fields Fields
        {
            get
            {
                return new Collections.Fields(m_skTable);
            }
        }

        internal SKETCHLib.SketchDTable SketchObject
        {
            get
            {
                return m_skTable;
            }
        }

        #endregion

        #region Constructor

        internal Table(SKETCHLib.SketchDTable skTable)
        {
            Utility.Param.ThrowIfNull(skTable);

            m_skTable = skTable;
        }

        #endregion Constructor

        #region Methods

        public Record AddRecord()
        {
            SKETCHLib.SketchDRecord skRecord = m_skTable.AddRecord();

            // A null record from the COM table is treated as a failure and turned into a general
            // Exception.
            if (skRecord != null)
                return new Record(skRecord);

            throw new Exception("Failed to add record");
        }

        public bool RemoveRecordByIndex(int index)
        {
            return !(m_skTable.RemoveRecordByIndex(index) == 0);
        }

        public bool RemoveRecordByHandle(int handle)
        {
            return !(m_skTable.RemoveRecordByHandle(handle) == 0);
        }

        /// <summary>
        /// There is no null check on dstPath, which goes straight to SaveAsTextFile.
        /// </summary>
        public bool SaveToFile(string dstPath)
        {
            return !(m_skTable.SaveAsTextFile(dstPath) == 0);
        }

        public int GetUniqueId()
        {
            // The argument 0 is passed through unchanged.
            return m_skTable.GetUniqueID(0);
        }

        public void AddField(string key, string value)
        {
            // Both key and value must be non-empty, so a field cannot be added with an empty
            // value.
            Utility.Param.ThrowIfNullOrEmpty(key, nameof(key));
            Utility.Param.ThrowIfNullOrEmpty(value, nameof(value));

            m_skTable.AddField(key, value);
        }

        public void Dispose()
        {
            if(m_skTable != null)
            {
                // Nulling the field after release keeps a second Dispose from releasing again.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skTable);
                m_skTable = null;
            }
        }

        #endregion Methods
    }
}
