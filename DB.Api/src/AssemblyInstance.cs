using System;
using System.Runtime.InteropServices;

using DB.Api.Collections;
using DB.Api.Helpers;
using DB.Api.Utility;

using SKETCHLib;

using Params = DB.Api.Utility.Param;

namespace DB.Api
{
    /// <summary>
    /// Represents an instance of an <see cref="Assembly"/> in a <see cref="CurrentModel"/>.
    /// </summary>
    public class AssemblyInstance : IDisposable
    {
        /// <summary>
        /// Wraps one placed assembly instance; null after Dispose.
        /// </summary>
        private SketchDAssemblyInstance m_skAssembly;

        /// <summary>
        /// The maximum number of vertices that can be returned in <see cref="Polygons"/>,
        /// or <see cref="PolygonsTriangulated"/>
        /// </summary>
        private const int MaxVerts = int.MaxValue;



        /// <summary>
        /// The name of the assembly.
        /// </summary>
        public String AssemblyName
        {
            get { return m_skAssembly.GetAssemblyName(); }
        }

        /// <summary>
        /// Returns the Component Blocks in this assembly.
        /// </summary>
        public ComponentBlocks ComponentBlocks
        {
            // ComponentBlocks is built over the same COM instance each time this is read.
            get { return new ComponentBlocks(m_skAssembly); }
        }

        public Polygons Polygons
        {
            // Returns inclusive and exclusive polygon points up to the vertex cap.
            get { return new Polygons(m_skAssembly.GetEPPolygonList(MaxVerts,(int)EPPolygonPointType.InclusivesAndExclusives)); }
        }

        public Polygons PolygonsTriangulated
        {
            // Same request as Polygons but asks the engine for triangulated points.
            get { return new Polygons(m_skAssembly.GetEPPolygonList(MaxVerts, (int)EPPolygonPointType.Triangulated)); }
        }


        /// <summary>
        /// Returns the underlying SKETCHLib object for internal usage.
        /// </summary>
        internal SketchDAssemblyInstance SketchObject
        {
            get { return m_skAssembly; }
        }





        /// <summary>
        /// Creates a new instance of the <see cref="AssemblyInstance"/> class.
        /// </summary>
        /// <param name="skAssemblyInstance">The underlying SKETCHLib object.</param>
        internal AssemblyInstance(SketchDAssemblyInstance skAssemblyInstance)
        {
            Params.ThrowIfNull(skAssemblyInstance);

            m_skAssembly = skAssemblyInstance;
        }


        public String GetAttribute(String attributeName) 
        {
            // All attribute reads go through AttributeOperations, so the conversion and
            // missing-name rules live in that one helper.
            return AttributeOperations.GetAttribute(attributeName, m_skAssembly);
        }


        public Int32 GetAttributeAsInt(String attributeName)
        {
            return AttributeOperations.GetAttributeAsInt(attributeName, m_skAssembly);
        }


        public Double GetAttributeAsDouble(String attributeName)
        {
            return AttributeOperations.GetAttributeAsDouble(attributeName, m_skAssembly);
        }


        public Int32 GetIntegerAttribute(String attributeName)
        {
            return AttributeOperations.GetIntegerAttribute(attributeName, m_skAssembly);
        }


        public DataObject GetAttributeDataObject(String attributeName)
        {
            return AttributeOperations.GetAttributeDataObject(attributeName, m_skAssembly);
        }


        public Boolean IsAttributeTrue(String attributeName)
        {
            return AttributeOperations.IsAttributeTrue(attributeName, m_skAssembly);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="AssemblyInstance"/> instance and
        /// removes the reference to the unerlying SKETCHLib object.
        /// </summary>
        public void Dispose()
        {
            if (m_skAssembly != null)
            {
                // Releases the COM reference and nulls the field so Dispose can repeat safely.
                Marshal.ReleaseComObject(m_skAssembly);
                m_skAssembly = null;
            }
        }
    }
}
