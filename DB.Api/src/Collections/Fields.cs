/*
 * Gives the field keys of a SketchDTable as an ordered list of strings and also maps a key to a
 * position. this[int] asks the table for the key at a position, and this[string] asks it for the
 * position of a key. Count and enumeration read from the table on each use.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
  public class Fields : IReadOnlyList<string>, IDisposable
  {
    private SKETCHLib.SketchDTable m_skTable;

    public string this[int index]
    {
      get
      {
        return m_skTable.GetFieldKeyFromIndex(index);
      }
    }

    public int this[string key]
    {
      get
      {
        // The key is checked by Param.ThrowIfNullOrEmpty before the table is consulted.
        DB.Api.Utility.Param.ThrowIfNullOrEmpty(key);

        return m_skTable.GetFieldIndexFromKey(key);
      }
    }

    public int Count
    {
      get
      {
        if (m_skTable != null)
          return m_skTable.GetNumberOfFields();
        else
          return 0;
      }
    }

    public IEnumerator<string> GetEnumerator()
    {
      // Keys are yielded in index order, from zero up to the table's current field count.
      for (int index = 0; index < this.Count; index++)
        yield return this[index];
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    internal Fields(SKETCHLib.SketchDTable skTable)
    {
      m_skTable = skTable;
    }

    public void Dispose()
    {
      if (m_skTable != null)
      {
        // Once released, Count is 0 and a repeated Dispose is skipped.
        Marshal.ReleaseComObject(m_skTable);
        m_skTable = null;
      }
    }
  }
}
