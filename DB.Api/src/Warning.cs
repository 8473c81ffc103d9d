/*
 * Wraps a sketch-layer warning COM object and reads its text and numeric code from that object on
 * every access. Dispose releases the object so that it is not held until finalisation.
 */
using System;
using System.Runtime.InteropServices;

using DB.Api.Utility;

using SKETCHLib;

namespace DB.Api
{
	public class Warning : IDisposable
	{
		private SketchDWarning m_skWarning;

		public string Info
		{
			get { return m_skWarning.GetWarningInfo(); }
		}

		public int Code
		{
			get { return m_skWarning.GetWarningCode(); }
		}

		internal SketchDWarning SketchObject
		{
			get { return m_skWarning; }
		}

		internal Warning(SketchDWarning skWarning)
		{
			Param.ThrowIfNull(skWarning);
			m_skWarning = skWarning;
		}

		/// <summary>
		/// Dispose clears the field, so a second call does nothing. Reading Info or Code after
		/// Dispose dereferences null.
		/// </summary>
		public void Dispose()
		{
			if (m_skWarning != null)
			{
				Marshal.ReleaseComObject(m_skWarning);
				m_skWarning = null;
			}
		}
	}
}
