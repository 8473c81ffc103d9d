/*
 * Exposes the layers of a SketchDDXFFile as DxfLayer objects addressed by position, with the layer
 * count taken from the file each time it is asked for.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
  public class DxfLayers : IReadOnlyList<DxfLayer>, IDisposable
  {
    private SKETCHLib.SketchDDXFFile m_skDxfFile;

    public DxfLayer this[int index]
    {
      get
      {
        // Unlike the other collections, no per-item COM object is fetched here. Each DxfLayer is
        // built from the file and the index, and the index is not range-checked at this point.
        if (m_skDxfFile != null)
          return new DxfLayer(m_skDxfFile, index);
        else
          return null;
      }
    }

    public int Count
    {
      get
      {
        if (m_skDxfFile != null)
          return m_skDxfFile.GetNumberOfLayers();
        else
          return 0;
      }
    }

    public IEnumerator<DxfLayer> GetEnumerator()
    {
      for (int index = 0; index < this.Count; index++)
        yield return this[index];
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    internal DxfLayers(SKETCHLib.SketchDDXFFile skDxfFile)
    {
      m_skDxfFile = skDxfFile;
    }

    public void Dispose()
    {
      if (m_skDxfFile != null)
      {
        Marshal.ReleaseComObject(m_skDxfFile);

        // After release the indexer returns null and Count returns 0.
        m_skDxfFile = null;
      }
    }
  }
}
