/*
 * Lists the errors held by a Sketch module as Error wrappers. Each error is fetched by index from
 * the module whenever it is read.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
  public class Errors : IReadOnlyList<Error>, IDisposable
  {
    private SKETCHLib.Sketch m_skModule;

    public Error this[int index]
    {
      get
      {
        SKETCHLib.SketchDError skError = m_skModule.GetErrorFromIndex(index);

        // A null error from the module is returned as null, not wrapped.
        if (skError == null)
          return null;

        return new Error(skError);
      }
    }

    public int Count
    {
      get
      {
        if (m_skModule != null)
          return m_skModule.GetNumberOfErrors();
        else
          return 0;
      }
    }

    public IEnumerator<Error> GetEnumerator()
    {
      // Count is evaluated on every pass, so the loop follows the module's current error count
      // rather than a snapshot taken at the start.
      for (int index = 0; index < this.Count; index++)
        yield return this[index];
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    // Constructor
    internal Errors(SKETCHLib.Sketch skModule)
    {
      m_skModule = skModule;
    }

    public void Dispose()
    {
      // Releases the module passed to the constructor; afterwards Count is 0 and repeated calls
      // have no effect.
      if (m_skModule != null)
      {
        Marshal.ReleaseComObject(m_skModule);
        m_skModule = null;
      }
    }
  }
}
