/*
 * Presents the strings that a SketchDGBXMLFile reports for its intersecting spaces as a read-only
 * list, each one read from the file by index.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
  public class GbXmlIntersectingSpaces : IReadOnlyList<string>, IDisposable
  {
    SKETCHLib.SketchDGBXMLFile m_skGbXmlFile;

    public string this[int index]
    {
      get
      {
        // The string is returned directly, with no wrapper and no null check on the result, so
        // whatever the file gives at that index reaches the caller.
        return m_skGbXmlFile.GetIntersectingSpaceFromIndex(index);
      }
    }

    public int Count
    {
      get
      {
        if (m_skGbXmlFile != null)
          return m_skGbXmlFile.GetNumberOfIntersectingSpaces();
        else
          return 0;
      }
    }

    public IEnumerator<string> GetEnumerator()
    {
      for (int index = 0; index < this.Count; index++)
        yield return this[index];
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    internal GbXmlIntersectingSpaces(SKETCHLib.SketchDGBXMLFile skGbXmlFile)
    {
      m_skGbXmlFile = skGbXmlFile;
    }

    public void Dispose()
    {
      if (m_skGbXmlFile != null)
      {
        // After release, Count is 0 and a later Dispose call has no effect.
        Marshal.ReleaseComObject(m_skGbXmlFile);

        m_skGbXmlFile = null;
      }
    }
  }
}
