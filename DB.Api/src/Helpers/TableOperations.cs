using System;
using System.IO;
using SKETCHLib;
using DB.Api.Utility;

namespace DB.Api.Helpers
{
    /// <summary>
    /// This class contains the functions related to building a Table
    /// </summary>
    internal static class TableOperations
    {
        /// <summary>
        /// Adds a new table to the db
        /// </summary>
        /// <param name="tableName">Name of the new table to be added</param>
        /// <param name="fieldCount">Number of the filed a table can have</param>
        /// <param name="skObject">An instance of the COM object</param>
        /// <returns>Returns a table if success, throws if failed</returns>
        public static Table AddTable(string tableName, int fieldCount, dynamic skObject)
        {
            // Only the name and object are checked; fieldCount is passed on to the component
            // unvalidated.
            Param.ThrowIfNull(tableName, "tableName");
            Param.ThrowIfNull(skObject, "skObject");

            // On this dynamic path AddTable is expected to return the table itself, so there is no
            // status code to check, only null.
            SketchDTable table = skObject.AddTable(tableName, fieldCount);

            if (table != null)
            {
                return new Table(table);
            }
            else
            {
                throw new Exception("Failed to add table");
            }
        }

        /// <summary>
        /// Adds a new table to the db
        /// </summary>
        /// <param name="tableName">Table name</param>
        /// <param name="fieldCount">Number of the filed a table can have</param>
        /// <param name="skSite">SKSite COM object</param>
        /// <returns>Returns a table if success, throws if failed</returns>
        public static Table AddTable(string tableName, int fieldCount, SketchDSite skSite)
        {
            Param.ThrowIfNull(tableName, "tableName");
            Param.ThrowIfNull(skSite, "skSite");

            // Nonzero means the site accepted the table; the created table is fetched by name
            // afterwards since AddTable here returns only a status code.
            if (skSite.AddTable(tableName, fieldCount) != 0)
            {
                SketchDTable table = skSite.GetTable(tableName);

                if (table != null)
                {
                    return new Table(table);
                }
                else
                {
                    throw new Exception("Failed to add table");
                }
            }
            else
            {
                throw new Exception("Failed to add table");
            }
        }

        /// <summary>
        /// Adds a new table to the db
        /// </summary>
        /// <param name="tableName">Table name</param>
        /// <param name="fieldCount">Number of the filed a table can have</param>
        /// <param name="skTemplate">SKTemplates COM Object</param>
        /// <returns>Returns a table if success, throws if failed</returns>
        public static Table AddTable(string tableName, int fieldCount, SketchDTemplates skTemplate)
        {
            Param.ThrowIfNull(tableName, "tableName");
            Param.ThrowIfNull(skTemplate, "skTemplate");

            // Same status convention as the site overload: zero is failure, anything else is
            // success, and the new table must be fetched by name.
            if (skTemplate.AddTable(tableName, fieldCount) != 0)
            {
                SketchDTable table = skTemplate.GetTable(tableName);

                if (table != null)
                {
                    return new Table(table);
                }
                else
                {
                    throw new Exception("Failed to add table");
                }
            }
            else
            {
                throw new Exception("Failed to add table");
            }
        }

        /// <summary>
        /// Creats a table from a SDE blob file that has the structure of fields and records
        /// </summary>
        /// <param name="tableName">New table name</param>
        /// <param name="filePath">File path to a blob SDE file</param>
        /// <param name="skObject">Any COM object that creates a new table</param>
        /// <returns>Returns a table if success, throws if failed</returns>
        public static Table AddTableFromFile(string tableName, string filePath, dynamic skObject)
        {
            Param.ThrowIfNull(tableName, "tableName");
            Param.ThrowIfNull(filePath, "filePath");
            Param.ThrowIfNull(skObject, "skObject");
            // Checked before any COM call so a missing file raises here instead of as a zero
            // status from the component.
            Param.ThrowIfFileNotFound(filePath);

            // The COM call reports success as a nonzero return and failure as zero; the table is
            // then looked up by name because this call does not hand the new table back.
            if (skObject.AddTableFromFile(tableName, filePath) != 0)
            {
                SketchDTable table = skObject.GetTable(tableName);

                if (table != null)
                {
                    return new Table(table);
                }
                else
                {
                    throw new Exception("Failed to add table");
                }
            }
            else
            {
                throw new Exception("Failed to add table from file");
            }
        }

        /// <summary>
        /// Retrieves a table from the defined db
        /// </summary>
        /// <param name="tableName">Table name</param>
        /// <param name="skObject">Any COM Object</param>
        /// <returns>Returns the table, null if not found</returns>
        public static Table GetTable(string tableName, dynamic skObject)
        {
            Param.ThrowIfNull(tableName, "tableName");
            Param.ThrowIfNull(skObject, "skObject");

            //Returns null if not found
            SketchDTable table = skObject.GetTable(tableName);

            // A missing table is not an error here: callers get null, unlike the add methods which
            // throw.
            if (table == null)
            {
                return null;
            }

            return new Table(table);
        }

        /// <summary>
        /// Removes a table from the DB
        /// </summary>
        /// <param name="tableName">Table name</param>
        /// <param name="skObject">Any COM Object</param>
        /// <returns>Returns true if the removal was successful, false if failed</returns>
        public static bool RemoveTable(string tableName, dynamic skObject)
        {
            Param.ThrowIfNull(tableName, "tableName");
            Param.ThrowIfNull(skObject, "skObject");

            // Zero from the component means nothing was removed, so a name that is not present
            // yields false rather than an exception.
            return skObject.RemoveTable(tableName) != 0;
        }

        /// <summary>
        /// Removes all the tables caught in the skObject
        /// </summary>
        /// <param name="skObject">COM object</param>
        public static void RemoveAllTables(dynamic skObject)
        {
            Param.ThrowIfNull(skObject);

            // The component reports no status for this call, so nothing tells the caller whether
            // any tables were removed.
            skObject.RemoveAllTables();
        }

    }
}
