using System;
using System.Runtime.InteropServices;
using SKETCHLib;
using Params = DB.Api.Utility.Param;
using DB.Api.Helpers;

namespace DB.Api
{
    /// <summary>
    /// Represents the applications tables
    /// </summary>
    public class ApplicationComponents : IDisposable
    {
        /// <summary>
        /// Tables and database files are all handled through this one COM object; it is null after
        /// Dispose.
        /// </summary>
        private SketchDComponents m_skComponents;

        /// <summary>
        /// Returns the underlying SKETCHLib object for internal usage.
        /// </summary>
        internal SketchDComponents SketchObject
        {
            get { return m_skComponents; }
        }

        /// <summary>
        /// Creates a new instance of the <see cref="ApplicationComponents"/> class.
        /// </summary>
        /// <param name="skComponents">The underlying SKETCHLib object.</param>
        internal ApplicationComponents(SketchDComponents skComponents)
        {
            Params.ThrowIfNull(skComponents);

            m_skComponents = skComponents;
        }


        /// <summary>
        /// Creates a new table named name with fieldCount items.
        /// </summary>
        /// <param name="tableName">The name of the table.</param>
        /// <param name="fieldCount">Number of fields to be included in the table.</param>
        public Table AddTable(String tableName, Int32 fieldCount)
        {
            // Table work is delegated to TableOperations so the same code can serve other
            // component owners.
            return TableOperations.AddTable(tableName, fieldCount, m_skComponents);
        }


        /// <summary>
        /// Retrieves an existing table based on the name.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        public Table GetTable(String tableName)
        {
            return TableOperations.GetTable(tableName, m_skComponents);
        }


        /// <summary>
        /// Removes the table from the component.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        public void RemoveTable(String tableName)
        {
            TableOperations.RemoveTable(tableName, m_skComponents);
        }


        /// <summary>
        /// Removes all tables in the component.
        /// </summary>
        public void RemoveAllTables()
        {
            TableOperations.RemoveAllTables(m_skComponents);
        }

        /// <summary>
        /// Creates a new database file in the component.
        /// </summary>
        /// <param name="fileName">Name of the database file.</param>
        /// <param name="path">Path of the database file.</param>
        public Boolean CreateNewFile(String fileName, String path)
        {
            Params.ThrowIfNull(fileName, "fileName");
            Params.ThrowIfNull(path, "path");

            // Both arguments are checked for null before the COM call; the engine's non-zero
            // result maps to true.
            return m_skComponents.CreateNewFile(fileName, path) != 0 ? true : false;
        }


        /// <summary>
        /// Reads a table from a given file.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="filePath">Path of the table.</param>
        public Boolean AddTableFromFile(String tableName, String filePath)
        {
            Params.ThrowIfNull(tableName, "tableName");
            Params.ThrowIfNull(filePath, "filePath");

            // Checks that the file exists on disk before the engine is asked to read it, so a
            // missing file throws instead of returning false.
            Params.ThrowIfFileNotFound(filePath);

            return m_skComponents.AddTableFromFile(tableName, filePath) != 0 ? true : false;
        }

        /// <summary>
        /// Open a database file to a given file name and path.
        /// </summary>
        /// <param name="fileName">Name of the database file.</param>
        /// <param name="path">Path of the database file.</param>
        public Boolean OpenFile(String fileName, String path)
        {
            Params.ThrowIfNull(fileName, "fileName");
            Params.ThrowIfNull(path, "path");

            return m_skComponents.OpenFile(fileName, path) != 0 ? true : false;
        }


        /// <summary>
        /// Saves the current database file.
        /// </summary>
        public Boolean SaveFile()
        {
            return m_skComponents.SaveFile() != 0 ? true : false;
        }


        /// <summary>
        /// Copies the specified database table to all sites in the Project.
        /// </summary>
        /// <param name="name">The name of the table to copy.</param>
        public Boolean CopyTableToSite(String name)
        {
            Params.ThrowIfNull(name);

            return m_skComponents.CopyTableToSite(name) != 0 ? true : false;
        }

        /// <summary>
        /// Copies all tables in the database to all sites in the Project. See <see cref="CopyTableToSite"/>.
        /// </summary>
        public Int32 CopyAllTablesToSite()
        {
            // Returns the engine's integer result directly, with no conversion to a success flag.
            return m_skComponents.CopyAllTablesToSite();
        }



        /// <summary>
        /// Clears the table.
        /// </summary>
        /// <param name="name">The name.</param>
        public Boolean ClearTable(String name)
        {
            Params.ThrowIfNull(name);

            return m_skComponents.ClearTable(name) != 0 ? true : false;
        }

        /// <summary>
        /// Clears all non-native (User Table) application components from model.
        /// </summary>
        public void ClearComponents()
        {
            m_skComponents.ClearComponents();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="ApplicationComponents"/> instance and
        /// removes the reference to the unerlying SKETCHLib object.
        /// </summary>
        public void Dispose()
        {
            if (m_skComponents != null)
            {
                // Releases the COM reference and nulls the field; further calls on this instance
                // then fail.
                Marshal.ReleaseComObject(m_skComponents);
                m_skComponents = null;
            }
        }
    }
}
