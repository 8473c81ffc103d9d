/*
 * Presents a surface's adjacencies as a read-only list. Count asks the surface on every read, and
 * the enumerator re-reads Count at each step, so the number of items tracks the surface during a
 * loop. The indexer builds a new Adjacency on each access, or returns null when the surface has
 * none at that index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SKETCHLib;

namespace DB.Api.Collections
{
	public class Adjacencies: IReadOnlyList<Adjacency>, IReadOnlyCollection<Adjacency>, IEnumerable<Adjacency>, IEnumerable, IDisposable
	{
		private SketchDSurface m_skSurface;

		public Adjacency this[int index]
		{
			get
			{
				SketchAdjacency adjacency = m_skSurface.GetAdjacencyFromIndex(index);
				if (adjacency == null)
				{
					return null;
				}

				return new Adjacency(adjacency);
			}
		}

		public int Count
		{
			get
			{
				// Gives 0 when the surface is null, as after Dispose, so enumeration then yields
				// nothing.
				if (m_skSurface != null)
				{
					return m_skSurface.GetNumberOfAdjacencies();
				}

				return 0;
			}
		}

		public IEnumerator<Adjacency> GetEnumerator()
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

		internal Adjacencies(SketchDSurface skSurface)
		{
			m_skSurface = skSurface;
		}

		/// <summary>
		/// Releases the surface object that was given to the constructor, then clears the field so
		/// repeated calls do nothing.
		/// </summary>
		public void Dispose()
		{
			if (m_skSurface != null)
			{
				Marshal.ReleaseComObject(m_skSurface);
				m_skSurface = null;
			}
		}
	}
}
