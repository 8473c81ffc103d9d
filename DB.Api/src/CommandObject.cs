/*
 * Wraps a native command object, exposing its active and enabled flags as booleans and keeping the
 * raw object available to internal code. Dispose releases the native object once.
 */
using DB.Api.Utility;
using System;

namespace DB.Api
{
    public class CommandObject : IDisposable
    {
        private SKETCHLib.SketchDCommand m_skCommand;

        public bool IsActive
        {
            get
            {
                // The native flag is a number, and any nonzero value reads as true.
                return m_skCommand.Active != 0;
            }
            set
            {
                m_skCommand.Active = Utility.Convert.ToShort(value);
            }
        }

        public bool IsEnabled
        {
            get
            {
                return m_skCommand.enabled != 0;
            }
            set
            {
                m_skCommand.enabled = Utility.Convert.ToShort(value);
            }
        }

        internal SKETCHLib.SketchDCommand SketchObject
        {
            get
            {
                return m_skCommand;
            }
        }

        internal CommandObject(SKETCHLib.SketchDCommand skCommand)
        {
            // Rejecting null here lets the properties use the field without checks until Dispose
            // clears it.
            Param.ThrowIfNull(skCommand);

            m_skCommand = skCommand;
        }

        #region IDisposable Support

        public void Dispose()
        {
            if (m_skCommand != null)
            { 
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skCommand);
                m_skCommand = null;
            }
        }

        #endregion
    }
}
