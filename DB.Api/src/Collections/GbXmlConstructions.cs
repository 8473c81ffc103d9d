/*
 * Lists the constructions read from a SketchDGBXMLFile as GbXmlConstruction wrappers, each fetched
 * from the file when it is indexed. GbXmlIntersectingSpaces takes the same kind of file object,
 * and each collection releases the object it was given when it is disposed.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
  public class GbXmlConstructions : IReadOnlyList<GbXmlConstruction>, IDisposable
  {
    /// <summary>
    /// No access modifier is given, so the field is private; it holds the file whose constructions
    /// are listed.
    /// </summary>
    SKETCHLib.SketchDGBXMLFile m_skGbXmlFile;

    public GbXmlConstruction this[int index]
    {
      get
      {
        SKETCHLib.SketchDGBXMLConstruction skGbXmlConstruction = m_skGbXmlFile.GetConstructionFromIndex(index);

        // Null results become null entries rather than wrappers.
        if (skGbXmlConstruction == null)
          return null;

        return new GbXmlConstruction(skGbXmlConstruction);
      }
    }

    public int Count
    {
      get
      {
        if (m_skGbXmlFile != null)
          return m_skGbXmlFile.GetNumberOfConstructions();
        else
          return 0;
      }
    }

    public IEnumerator<GbXmlConstruction> GetEnumerator()
    {
      // Re-reads Count on each step, so the walk follows the file's current number of
      // constructions.
      for (int index = 0; index < this.Count; index++)
        yield return this[index];
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    internal GbXmlConstructions(SKETCHLib.SketchDGBXMLFile skGbXmlFile)
    {
      m_skGbXmlFile = skGbXmlFile;
    }

    public void Dispose()
    {
      if (m_skGbXmlFile != null)
      {
        Marshal.ReleaseComObject(m_skGbXmlFile);

        m_skGbXmlFile = null;
      }
    }
  }
}
