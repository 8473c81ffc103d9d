/*
 * Presents an assembly library's assemblies as a read-only list. Count is asked of the library on
 * every read, and enumeration walks indexes from 0 while re-checking Count. Each index access
 * wraps the COM result in a new Assembly, or returns null when the library gives none.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SKETCHLib;

namespace DB.Api.Collections
{
	public class Assemblies: IReadOnlyList<Assembly>, IReadOnlyCollection<Assembly>, IEnumerable<Assembly>, IEnumerable, IDisposable
	{
		private SketchDAssemblyLibrary m_skAssemblyLibrary;

		public Assembly this[int index]
		{
			get
			{
				SketchDAssembly assembly = m_skAssemblyLibrary.GetAssemblyFromIndex(index);
				if (assembly == null)
				{
					return null;
				}

				return new Assembly(assembly);
			}
		}

		public int Count
		{
			get
			{
				// Returns 0 once the library field is null, as after Dispose, so an enumeration
				// then produces no items.
				if (m_skAssemblyLibrary != null)
				{
					return m_skAssemblyLibrary.GetNumberOfAssemblies();
				}

				return 0;
			}
		}

		public IEnumerator<Assembly> GetEnumerator()
		{
			for (var i = 0; i < Count; i++)
			{
				yield return this[i];
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		internal Assemblies(SketchDAssemblyLibrary skAssemblyLibrary)
		{
			m_skAssemblyLibrary = skAssemblyLibrary;
		}

		/// <summary>
		/// Releases the library object passed to the constructor and clears the field, so repeated
		/// calls do nothing.
		/// </summary>
		public void Dispose()
		{
			if (m_skAssemblyLibrary != null)
			{
				Marshal.ReleaseComObject(m_skAssemblyLibrary);
				m_skAssemblyLibrary = null;
			}
		}
	}
}
