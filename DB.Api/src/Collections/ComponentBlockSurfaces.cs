/*
 * Presents the surfaces of one SketchDComponentBlock as a read-only, indexable list of
 * ComponentBlockSurface wrappers. Count and the indexer both query the COM block on every call, so
 * nothing is cached, and the enumerator walks indexes from zero up to Count. Dispose releases the
 * block and clears the field.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
  public class ComponentBlockSurfaces : IReadOnlyList<ComponentBlockSurface>, IDisposable
  {
    private SKETCHLib.SketchDComponentBlock m_skBlock;

    public ComponentBlockSurface this[int index]
    {
      get
      {
        SKETCHLib.SketchDComponentBlockSurface skObject = m_skBlock.GetSurfaceFromIndex(index);

        // A null COM surface is passed on as null rather than wrapped, so enumeration can yield
        // null entries.
        if (skObject == null)
          return null;

        return new ComponentBlockSurface(skObject);
      }
    }

    public int Count
    {
      get
      {
        if (m_skBlock != null)
          return m_skBlock.GetNumberOfSurfaces();
        else
          return 0;
      }
    }

    public IEnumerator<ComponentBlockSurface> GetEnumerator()
    {
      for (int index = 0; index < this.Count; index++)
        yield return this[index];
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    internal ComponentBlockSurfaces(SKETCHLib.SketchDComponentBlock skComponentBlock)
    {
      m_skBlock = skComponentBlock;
    }

    public void Dispose()
    {
      if (m_skBlock != null)
      {
        Marshal.ReleaseComObject(m_skBlock);
        // With the field cleared, Count reports 0 and a second Dispose does nothing.
        m_skBlock = null;
      }
    }
  }
}
