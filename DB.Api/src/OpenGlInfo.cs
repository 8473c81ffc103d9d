/*
 * Reports the OpenGL driver's vendor, renderer, version, acceleration level and supported
 * line-width range by reading a native info object, which it releases on Dispose.
 */
using System;
using System.Runtime.InteropServices;
using DB.Api.Collections;
using DB.Api.Utility;
using SKETCHLib;

namespace DB.Api
{
    public class OpenGlInfo : IDisposable
    {
        public enum Acceleration
        {
            Full = 0,
            Partial = 1,
            None = 2,
            Unknown = 3
        }

        private const int LineWidthMinIdx = 0;
        private const int LineWidthMaxIdx = 1;

        private SketchDOpenGLInfo m_skOglInfo;

        public OpenGlExtensions Extensions => new OpenGlExtensions(m_skOglInfo);

        public Acceleration AccelerationLevel
        {
            get
            {
                // The native codes run opposite to the enum's numeric values, so each is mapped by
                // hand: native 0 gives None (enum value 2) and native 2 gives Full (enum value 0);
                // a plain cast would swap them, and any other code gives Unknown.
                switch (m_skOglInfo.GetAcceleration())
                {
                    case 0:
                        return Acceleration.None;
                    case 1:
                        return Acceleration.Partial;
                    case 2:
                        return Acceleration.Full;
                    default:
                        return Acceleration.Unknown;
                }
                
            }
        }

        public string Vendor => m_skOglInfo.GetVendor();

        public string Renderer => m_skOglInfo.GetRenderer();

        public string Version => m_skOglInfo.GetVersion();

        public double LineWidthMin => GetLineWidth(LineWidthMinIdx);

        public double LineWidthMax => GetLineWidth(LineWidthMaxIdx);

        internal SketchDOpenGLInfo SketchObject => m_skOglInfo;

        internal OpenGlInfo(SketchDOpenGLInfo skOglInfo)
        {
            Param.ThrowIfNull(skOglInfo);

            m_skOglInfo = skOglInfo;
        }

        private double GetLineWidth(int index)
        {
            // Re-queried on every call; the range arrives as "min,max", so "1,10" yields 1 for
            // index 0 and 10 for index 1, parsed with the current culture.
            string lineWidths = m_skOglInfo.GetLineWidthRange();

            string[] widths = lineWidths.Split(',');

            return double.Parse(widths[index]);
        }

        public void Dispose()
        {
            if (m_skOglInfo != null)
            {
                Marshal.ReleaseComObject(m_skOglInfo);
                m_skOglInfo = null;
            }
        }
    }
}
