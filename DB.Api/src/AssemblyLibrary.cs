using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using DB.Api.Collections;
using DB.Api.Utility;

using SKETCHLib;

using Convert = DB.Api.Utility.Convert;
using Params = DB.Api.Utility.Param;

namespace DB.Api
{
    /// <summary>
    /// Represents the list of <see cref="Assemblies"/> in a <see cref="CurrentModel"/>
    /// </summary>
    public class AssemblyLibrary : IDisposable
    {
        /// <summary>
        /// The single COM library object behind every call here; null after Dispose.
        /// </summary>
        private SketchDAssemblyLibrary m_skAssemblyLibrary;




        /// <summary>
        /// Returns a collection of all Assemblies.
        /// </summary>
        public Assemblies Assemblies
        {
            get { return new Assemblies(m_skAssemblyLibrary); }
        }





        /// <summary>
        /// Returns the underlying SKETCHLib object for internal usage.
        /// </summary>
        internal SketchDAssemblyLibrary SketchObject
        {
            get { return m_skAssemblyLibrary; }
        }
        




        /// <summary>
        /// Creates a new instance of the <see cref="AssemblyLibrary"/> class.
        /// </summary>
        /// <param name="skAssemblyLibrary">The underlying SKETCHLib object.</param>
        internal AssemblyLibrary(SketchDAssemblyLibrary skAssemblyLibrary)
        {
            Params.ThrowIfNull(skAssemblyLibrary);
        
            m_skAssemblyLibrary = skAssemblyLibrary;
        }






        public Int32 ImportAssemblies(String path, IEnumerable<String> assemblyList)
        {
            Params.ThrowIfNullOrEmpty(path, "path");
            // An empty name list is rejected before joining, so the engine never receives an empty
            // name string.
            Params.ThrowIfNullOrEmpty(assemblyList, "assemblyList");

            // Names are joined with commas, e.g. "A","B" becomes "A,B"; a name containing a comma
            // would be split by this format.
            String names = String.Join(",", assemblyList);

            return m_skAssemblyLibrary.ImportAssemblies(path, names);
        }


        public Int32 ExportAssemblies(String path, IEnumerable<String> assemblyList)
        {
            Params.ThrowIfNullOrEmpty(path, "path");
            Params.ThrowIfNullOrEmpty(assemblyList, "assemblyList");

            String names = String.Join(",", assemblyList);

            return m_skAssemblyLibrary.ExportAssemblies(path, names);
        }


        public Int32 ReadFromProjectLibrary(Boolean overwrite = false)
        {
            // The overwrite flag is sent as a short, as the COM signature requires.
            return m_skAssemblyLibrary.ReadFromProjectLibrary(Convert.ToShort(overwrite));
        }


        public Int32 SaveToProjectLibarary(Boolean overwrite = false)
        {
            return m_skAssemblyLibrary.SaveToProjectLibrary(Convert.ToShort(overwrite));
        }


        public Int32 ReadLibraryFromPath(String path)
        {
            // Null or empty paths throw here instead of reaching the engine.
            Params.ThrowIfNullOrEmpty(path);

            return m_skAssemblyLibrary.ReadLibraryFromPath(path);
        }


        public Int32 SaveLibraryToPath(String path)
        {
            Params.ThrowIfNullOrEmpty(path);

            return m_skAssemblyLibrary.SaveLibraryToPath(path);
        }


        public Boolean RemoveAssembly(Int32 index)
        {
            // Index meaning and range are decided by the engine; a zero result is reported as
            // false.
            return m_skAssemblyLibrary.RemoveAssembly(index) != 0 ? true : false;
        }



        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="AssemblyLibrary"/> instance and
        /// removes the reference to the unerlying SKETCHLib object.
        /// </summary>
        public void Dispose()
        {
            if (m_skAssemblyLibrary != null)
            {
                // Releases the COM reference once and nulls the field.
                Marshal.ReleaseComObject(m_skAssemblyLibrary);
                m_skAssemblyLibrary = null;
            }
        }
    }
}
