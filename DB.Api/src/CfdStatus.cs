/*
 * Wraps a SketchDCFDStatus COM object and reports its solution and calculation flags as bools,
 * each true when the matching COM call returns nonzero. Every property queries the COM object
 * again on each read, so the values follow its current state. Dispose releases the object once and
 * clears the field, so a second call does nothing.
 */
using System;
using System.Runtime.InteropServices;
using SKETCHLib;

namespace DB.Api
{
	public class CfdStatus: IDisposable
	{
		private SketchDCFDStatus m_skStatus;

		public bool HasSolutionCommenced
		{
			get
			{
				return m_skStatus.HasSolutionCommenced() != 0;
			}
		}

		public bool HasSolutionConverged
		{
			get
			{
				return m_skStatus.HasSolutionConverged() != 0;
			}
		}

		public bool IsComfortCalculated
		{
			get
			{
				return m_skStatus.IsComfortCalculated() != 0;
			}
		}

		public bool IsLmaCalculated
		{
			get
			{
				return m_skStatus.IsLMACalculated() != 0;
			}
		}

		public bool IsAceCalculated
		{
			get
			{
				return m_skStatus.IsACECalculated() != 0;
			}
		}

		public bool IsValidLmaCalculation
		{
			get
			{
				return m_skStatus.IsValidLMACalculation() != 0;
			}
		}

		public bool IsValidAceCalculation
		{
			get
			{
				return m_skStatus.IsValidACECalculation() != 0;
			}
		}

		internal SketchDCFDStatus SketchObject
		{
			get
			{
				return m_skStatus;
			}
		}

		internal CfdStatus(SketchDCFDStatus skStatus)
		{
			Utility.Param.ThrowIfNull(skStatus);
			m_skStatus = skStatus;
		}

		public void Dispose()
		{
			if (m_skStatus != null)
			{
				Marshal.ReleaseComObject(m_skStatus);
				m_skStatus = null;
			}
		}
	}
}
