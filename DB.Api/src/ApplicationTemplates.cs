/*
 * Wraps a SketchDTemplates COM object so callers can manage template tables and the template file
 * through .NET types. Table calls go to Helpers.TableOperations along with the wrapped object.
 * File and copy calls go straight to the COM object, and their numeric status becomes a bool in
 * which any nonzero value means true. Once Dispose releases the COM reference, every other member
 * would dereference null.
 */
using System;

using DB.Api.Utility;

namespace DB.Api
{
    public class ApplicationTemplates : IDisposable
    {
        #region Fields

        /// <summary>
        /// The COM templates object. It is null only after Dispose, which also makes a second
        /// Dispose call a no-op.
        /// </summary>
        private SKETCHLib.SketchDTemplates m_skTemplates;

        #endregion Fields

        #region Properties

        internal SKETCHLib.SketchDTemplates SketchObject
        {
            get
            {
                return m_skTemplates;
            }
        }

        #endregion Properties

        #region Constructor

        internal ApplicationTemplates(SKETCHLib.SketchDTemplates skTemplates)
        {
            // Rejecting null here lets every later member use the field without checking it.
            Param.ThrowIfNull(skTemplates);

            m_skTemplates = skTemplates;
        }

        #endregion Constructor

        #region Methods

        public Table AddTable(string tableName, int fieldCount)
        {
            return Helpers.TableOperations.AddTable(tableName, fieldCount, m_skTemplates);
        }

        public Table GetTable(string tableName)
        {
            return Helpers.TableOperations.GetTable(tableName, m_skTemplates);
        }

        public void RemoveTable(string tableName)
        {
            Helpers.TableOperations.RemoveTable(tableName, m_skTemplates);
        }

        public void RemoveAllTables()
        {
            Helpers.TableOperations.RemoveAllTables(m_skTemplates);
        }

        public bool CreateNewFile(string fileName, string path)
        {
            Param.ThrowIfNull(fileName, nameof(fileName));
            Param.ThrowIfNull(path, nameof(path));

            return !(m_skTemplates.CreateNewFile(fileName, path) == 0);
        }

        public bool AddTableFromFile(string tableName, string filePath)
        {
            Param.ThrowIfNull(tableName, nameof(tableName));
            Param.ThrowIfNull(filePath, nameof(filePath));

            // This check runs before the COM call, so a missing file raises FileNotFoundException
            // instead of reaching AddTableFromFile and coming back as false.
            Param.ThrowIfFileNotFound(filePath);

            return !(m_skTemplates.AddTableFromFile(tableName, filePath) == 0);
        }

        public bool OpenFile(string fileName, string path)
        {
            Param.ThrowIfNull(fileName, nameof(fileName));
            Param.ThrowIfNull(path, nameof(path));

            return !(m_skTemplates.OpenFile(fileName, path) == 0);
        }

        public bool SaveFile()
        {
            return !(m_skTemplates.SaveFile() == 0);
        }
        
        public bool CopyTableToSite(string name)
        {
            Param.ThrowIfNull(name);

            return !(m_skTemplates.CopyTableToSite(name) == 0);
        }

        /// <summary>
        /// Unlike the other copy call, this returns the COM value as an int rather than mapping it
        /// to a bool.
        /// </summary>
        public int CopyAllTablesToSite()
        {
            return m_skTemplates.CopyAllTablesToSite();
        }

        public bool ClearTable(string name)
        {
            Param.ThrowIfNull(name);

            return !(m_skTemplates.ClearTable(name) == 0);
        }

        public void Dispose()
        {
            if (m_skTemplates != null)
            {
                // Releases this wrapper's reference on the runtime callable wrapper. Nulling the
                // field makes sure the release happens only once.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_skTemplates);
                m_skTemplates = null;
            }
        }

        #endregion
    }
}
