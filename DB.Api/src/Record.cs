/*
 * Wraps one SketchDRecord COM row and exposes its field values as strings, addressed either by
 * position or by field key, plus a used flag stored as a short. Each member is a direct call on
 * the wrapped object, with null checks only where shown. The record must not be used after Dispose
 * sets the field to null.
 */
using System;

namespace DB.Api
{
    public class Record : IDisposable
    {
        #region Fields

        private SKETCHLib.SketchDRecord m_skRecord;

        #endregion Fields

        #region Properties

        public int FieldCount
        {
            get
            {
                return m_skRecord.GetNumberOfFields();
            }
        }

        public bool IsUsed
        {
            get
            {
                // Any nonzero flag reads as true. The setter writes 1 for true and 0 for false
                // through Convert.ToShort.
                return !(m_skRecord.GetUsedFlag() == 0);
            }
            set
            {
                m_skRecord.SetUsedFlag(Utility.Convert.ToShort(value));
            }
        }

        public string this[int index]
        {
            get
            {
                // The getter checks nothing, so range handling for the index is left to the COM
                // method.
                return m_skRecord.GetDataByIndex(index);
            }
            set
            {
                // A null value is refused, but unlike the key indexer the exception carries no
                // parameter name.
                Utility.Param.ThrowIfNull(value);

                m_skRecord.SetDataByIndex(index, value);
            }
        }

        public string this[string key]
        {
            get
            {
                Utility.Param.ThrowIfNull(key);

                return m_skRecord.GetDataByKey(key);
            }
            set
            {
                Utility.Param.ThrowIfNull(key, nameof(key));
                Utility.Param.ThrowIfNull(value, nameof(value));

                m_skRecord.SetDataByKey(key, value);
            }
        }

        internal SKETCHLib.SketchDRecord SketchObject
        {
            get
            {
                return m_skRecord;
            }
        }

        #endregion Properties

        #region Constructor

        internal Record(SKETCHLib.SketchDRecord skRecord)
        {
            Utility.Param.ThrowIfNull(skRecord);

            m_skRecord = skRecord;
        }

        #endregion Constructor

        #region Methods

        public string GetKeyFromIndex(int index)
        {
            return m_skRecord.GetFieldKeyFromIndex(index);
        }

        public void IncrementDataByValueAtIndex(string data, int index)
        {
            // The COM method takes the index first and the data second, which is the reverse of
            // this wrapper's parameter order.
            m_skRecord.IncrementStringDataByIndex(index, data);
        }

        #endregion Methods

        #region IDisposable Members

        public void Dispose()
        {
            if (m_skRecord != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skRecord);
                m_skRecord = null;
            }
        }

        #endregion IDisposable Members
    }
}
