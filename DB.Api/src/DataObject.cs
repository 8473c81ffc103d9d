/*
 * Wraps one Sketch data object and exposes its name, its attribute text and its default flag as
 * properties, converting the COM side's integer flags to and from bool. Instances are made only
 * inside the assembly, from a COM object that has passed ThrowIfNull. Dispose releases that object
 * and clears the field, so any property used after disposal dereferences null.
 */
using System;

using SKETCHLib;
using DB.Api.Collections;
using DB.Api.Utility;

namespace DB.Api
{
    public class DataObject : IDisposable
    {
        #region Constructors
        internal DataObject(
            SketchDDataObject   skDataObject)
        {
            Utility.Param.ThrowIfNull(skDataObject);
            m_skDataObject  = skDataObject;
        }
        #endregion

        #region Properties - Public
        public bool         IsDefault
        {
            // Any nonzero value from the COM call counts as default, not just 1.
            get { return m_skDataObject.IsDefault() != 0; }
            set { m_skDataObject.SetDefault(Utility.Convert.ToShort(value)); }
        }

        public string       Name
        {
            get { return m_skDataObject.GetName(); }
        }

        public string       Attribute
        {
            get { return m_skDataObject.GetAttribute(); }
            set
            {
                Param.ThrowIfNull(value);
                m_skDataObject.SetAttribute(value);
            }
        }
        #endregion

        #region Properties - Internal
        internal SketchDDataObject  SketchObject
        {
            get { return m_skDataObject; }
        }
        #endregion

        #region Methods - IDisposable
        public void Dispose()
        {
            if (m_skDataObject != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skDataObject);
                m_skDataObject  = null;
            }
        }
        #endregion

        #region Members
        private SketchDDataObject   m_skDataObject;
        #endregion
    }
}
