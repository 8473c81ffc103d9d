// Stands in for the host's SKETCHLib module, which is not rebuilt: plain state that the host's part
// fills, and host work recorded and answered as done.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SKETCHLib
{
    /// <summary>
    /// Shared by every stand-in object: its attributes, data objects and tables, and the host work
    /// asked of it.
    /// </summary>
    public class SketchDObject
    {
        public Dictionary<string, string> Attributes = new Dictionary<string, string>();
        public List<SketchDDataObject> HardAttributes = new List<SketchDDataObject>();
        public List<SketchDDataObject> AttributeDataObjects = new List<SketchDDataObject>();
        public List<SketchDTable> Tables = new List<SketchDTable>();

        /// <summary>
        /// Each call of host work that is not rebuilt, as "Name(arg,arg)".
        /// </summary>
        public List<string> Calls = new List<string>();

        /// <summary>
        /// Notes a call of host work that is not rebuilt and answers it as done (the host's true).
        /// </summary>
        protected short Record(string call, params object[] args)
        {
            Calls.Add(call + "(" + string.Join(",", args) + ")");
            return -1;
        }

        protected static short Flag(bool value) => (short)(value ? -1 : 0);

        /// <summary>
        /// Hands six values out through the host's ref parameters, in order.
        /// </summary>
        protected static void Unpack(double[] values, ref double a, ref double b, ref double c, ref double d, ref double e, ref double f)
        {
            a = values[0]; b = values[1]; c = values[2];
            d = values[3]; e = values[4]; f = values[5];
        }

        protected static T At<T>(List<T> list, int index) where T : class =>
            list != null && index >= 0 && index < list.Count ? list[index] : null;

        /// <summary>
        /// Adds new items to the list or drops its last ones until it holds count.
        /// </summary>
        protected static void Resize<T>(List<T> list, int count) where T : new()
        {
            while (list.Count < count) list.Add(new T());
            if (count >= 0 && list.Count > count) list.RemoveRange(count, list.Count - count);
        }

        protected static short Remove<T>(List<T> list, int index) where T : class
        {
            if (At(list, index) == null) return 0;
            list.RemoveAt(index);
            return -1;
        }

        /// <summary>
        /// Makes a model object current through the host module; 0 when the model does not hold it.
        /// </summary>
        protected static short Select(object target) => Sketch.Current?.SelectObject(target) ?? 0;

        public short IsSelected() => Flag(Sketch.Current != null && Sketch.Current.Selected == this);

        #region Attributes

        public void AddAttribute(string name, string value) => Attributes[name] = value;

        public int SetAttribute(string name, string value)
        {
            if (!Attributes.ContainsKey(name)) return 0;
            Attributes[name] = value;
            return -1;
        }

        public string GetAttribute(string name) => Attributes.TryGetValue(name, out var value) ? value : "";

        public int GetIntegerAttribute(string name) => int.TryParse(GetAttribute(name), out var value) ? value : 0;

        public short IsAttributeTrue(string name) =>
            Flag(GetIntegerAttribute(name) != 0 || GetAttribute(name).ToLowerInvariant() == "true");

        public int GetNumberOfHardAttributes() => HardAttributes.Count;
        public SketchDDataObject GetHardAttributeFromIndex(int index) => At(HardAttributes, index);
        public int GetNumberOfAttributeDataObjects() => AttributeDataObjects.Count;
        public SketchDDataObject GetAttributeDataObjectFromIndex(int index) => At(AttributeDataObjects, index);
        public SketchDDataObject GetAttributeDataObjectFromName(string name) => AttributeDataObjects.FirstOrDefault(d => d.Name == name);

        #endregion

        #region Tables

        /// <summary>
        /// Null when a table of that name is there already.
        /// </summary>
        public SketchDTable AddTable(string tableName, int fieldCount)
        {
            if (GetTable(tableName) != null) return null;
            var table = new SketchDTable(tableName, fieldCount);
            Tables.Add(table);
            return table;
        }

        /// <summary>
        /// Adds the table that SketchDTable.SaveAsTextFile wrote to the file; 0 when the file is
        /// missing or not in that form.
        /// </summary>
        public int AddTableFromFile(string tableName, string filePath)
        {
            var table = File.Exists(filePath) ? SketchDTable.FromTextFile(tableName, filePath) : null;
            if (table == null) return 0;
            Tables.Add(table);
            return -1;
        }

        public SketchDTable GetTable(string tableName) => Tables.FirstOrDefault(t => t.Name == tableName);
        public int RemoveTable(string tableName) => Flag(Tables.Remove(GetTable(tableName)));
        public void RemoveAllTables() => Tables.Clear();

        public int ClearTable(string tableName)
        {
            var table = GetTable(tableName);
            if (table == null) return 0;
            table.Records.Clear();
            return -1;
        }

        public SketchDTable CopyTable(string srcTableName, string dstTableName)
        {
            var table = GetTable(srcTableName)?.Copy(dstTableName);
            if (table != null) Tables.Add(table);
            return table;
        }

        /// <summary>
        /// Puts a copy of the named table into the target's tables, replacing one of that name.
        /// </summary>
        protected int CopyTableTo(SketchDObject target, string tableName)
        {
            var table = GetTable(tableName);
            if (table == null) return 0;
            target.RemoveTable(tableName);
            target.Tables.Add(table.Copy(tableName));
            return -1;
        }

        #endregion
    }
}
