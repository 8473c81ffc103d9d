/*
 * Wraps the component blocks of a building, a perimeter block or an assembly instance as a
 * read-only list of ComponentBlock objects. The source is held as dynamic, so
 * GetComponentBlockFromIndex and GetNumberOfComponentBlocks are bound at run time against
 * whichever of the three COM types the constructor received. Each access queries the COM object
 * afresh, and Dispose releases it.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;

namespace DB.Api.Collections
{
  public class ComponentBlocks : IReadOnlyList<ComponentBlock>, IDisposable
  {
    /// <summary>
    /// Typed dynamic so that one field can hold any of the three constructor types, at the cost of
    /// member lookups being checked only at run time.
    /// </summary>
    private dynamic m_skObject;

    public ComponentBlock this[int index]
    {
      get
      {
        SKETCHLib.SketchDComponentBlock skObject = m_skObject.GetComponentBlockFromIndex(index);

        // A null block from the source becomes a null entry instead of a wrapper.
        if (skObject == null)
          return null;

        return new ComponentBlock(skObject);
      }
    }

    public int Count
    {
      get
      {
        if (m_skObject != null)
          return m_skObject.GetNumberOfComponentBlocks();
        else
          return 0;
      }
    }

    public IEnumerator<ComponentBlock> GetEnumerator()
    {
      for (int index = 0; index < this.Count; index++)
        yield return this[index];
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    internal ComponentBlocks(SKETCHLib.SketchDBuilding skBuilding)
    {
      m_skObject = skBuilding;
    }

    internal ComponentBlocks(SKETCHLib.SketchDPerimeterBlock skBuildingBlock)
    {
      m_skObject = skBuildingBlock;
    }

    internal ComponentBlocks(SKETCHLib.SketchDAssemblyInstance skAssemblyInstance)
    {
      m_skObject = skAssemblyInstance;
    }

    public void Dispose()
    {
      if (m_skObject != null)
      {
        Marshal.ReleaseComObject(m_skObject);
        m_skObject = null;
      }
    }
  }
}
