/*
 * Lists the attribute data objects of a SketchDSite as DataObject wrappers, reading the count and
 * each item from the site on demand rather than holding a copy.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
  public class DataObjects : IReadOnlyList<DataObject>, IDisposable
  {
    private SKETCHLib.SketchDSite m_skSite;

    public DataObject this[int index]
    {
      get
      {
        SKETCHLib.SketchDDataObject skDataObject = m_skSite.GetAttributeDataObjectFromIndex(index);

        // Null from the site yields null instead of a wrapper around null.
        if (skDataObject == null)
          return null;

        return new DataObject(skDataObject);
      }
    }

    public int Count
    {
      get
      {
        if (m_skSite != null)
          return m_skSite.GetNumberOfAttributeDataObjects();
        else
          return 0;
      }
    }

    public IEnumerator<DataObject> GetEnumerator()
    {
      // Count is re-read on each pass, so the loop follows the site's current number of data
      // objects.
      for (int index = 0; index < this.Count; index++)
        yield return this[index];
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    internal DataObjects(SKETCHLib.SketchDSite skSite)
    {
      m_skSite = skSite;
    }

    public void Dispose()
    {
      if (m_skSite != null)
      {
        Marshal.ReleaseComObject(m_skSite);
        // Clearing the field after release makes a second Dispose do nothing and makes Count
        // return 0.
        m_skSite = null;
      }
    }
  }
}
