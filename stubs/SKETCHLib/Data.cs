// Stands in for the host's SKETCHLib module, which is not rebuilt: tables, records and the other
// data objects as plain state; the host's file formats are not read or written, and a table is
// saved in a plain text form that SketchDObject.AddTableFromFile reads back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SKETCHLib
{
    public class SketchDTable : SketchDObject
    {
        public string Name;
        public List<string> FieldKeys = new List<string>();
        public List<string> FieldDefaults = new List<string>();
        public List<string> Categories = new List<string>();
        public List<SketchDRecord> Records = new List<SketchDRecord>();
        public int LastID;

        public SketchDTable(string name, int fieldCount)
        {
            Name = name;
            for (int i = 1; i <= fieldCount; i++) AddField("Field" + i, "");
        }

        public SketchDTable Copy(string name)
        {
            var copy = new SketchDTable(name, 0) { FieldKeys = FieldKeys.ToList(), FieldDefaults = FieldDefaults.ToList(), Categories = Categories.ToList(), LastID = LastID };
            copy.Records = Records.Select(r => new SketchDRecord(copy, r.Handle) { Data = r.Data.ToList(), Used = r.Used }).ToList();
            return copy;
        }

        /// <summary>
        /// Adds a field with the value that records take in it until it is set.
        /// </summary>
        public void AddField(string key, string value)
        {
            FieldKeys.Add(key);
            FieldDefaults.Add(value);
            foreach (var record in Records) record.Data.Add(value);
        }

        public int GetNumberOfFields() => FieldKeys.Count;
        public string GetFieldKeyFromIndex(int index) => At(FieldKeys, index);
        public int GetFieldIndexFromKey(string key) => FieldKeys.IndexOf(key);
        public int GetNumberOfCategories() => Categories.Count;
        public string GetCategoryFromIndex(int index) => At(Categories, index);

        public void SetCategoryByIndex(int index, string value)
        {
            if (At(Categories, index) != null) Categories[index] = value;
        }

        public SketchDRecord AddRecord()
        {
            var record = new SketchDRecord(this, ++LastID);
            Records.Add(record);
            return record;
        }

        public int GetNumberOfRecords() => Records.Count;
        public SketchDRecord GetRecordFromIndex(int index) => At(Records, index);
        public SketchDRecord GetRecordFromHandle(int handle) => Records.FirstOrDefault(r => r.Handle == handle);

        // A record's name is its first field.
        public SketchDRecord GetRecordFromName(string name) => Records.FirstOrDefault(r => r.GetDataByIndex(0) == name);
        public short RemoveRecordByIndex(int index) => Remove(Records, index);
        public short RemoveRecordByHandle(int handle) => Flag(Records.Remove(GetRecordFromHandle(handle)));
        public int GetUniqueID(int unused) => ++LastID;

        /// <summary>
        /// Writes the field keys, their defaults, then one line per record, each tab-separated;
        /// 0 when the file cannot be written.
        /// </summary>
        public short SaveAsTextFile(string path)
        {
            var lines = new[] { FieldKeys, FieldDefaults }.Concat(Records.Select(r => r.Data)).Select(l => string.Join("\t", l));
            try { File.WriteAllLines(path, lines); }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) { return 0; }
            return -1;
        }

        /// <summary>
        /// Reads a table back from the form SaveAsTextFile writes; null when the text holds no fields.
        /// </summary>
        public static SketchDTable FromTextFile(string name, string path)
        {
            var lines = File.ReadAllLines(path).Select(l => l.Split('\t')).ToList();
            if (lines.Count < 2 || lines[0].Length != lines[1].Length) return null;
            var table = new SketchDTable(name, 0);
            for (int i = 0; i < lines[0].Length; i++) table.AddField(lines[0][i], lines[1][i]);
            foreach (var data in lines.Skip(2)) table.AddRecord().Data = data.ToList();
            return table;
        }
    }

    public class SketchDRecord : SketchDObject
    {
        public SketchDTable Table;
        public int Handle;
        public short Used;
        public List<string> Data;

        public SketchDRecord(SketchDTable table, int handle)
        {
            Table = table;
            Handle = handle;
            Data = table.FieldDefaults.ToList();
        }

        public int GetNumberOfFields() => Data.Count;
        public string GetFieldKeyFromIndex(int index) => Table.GetFieldKeyFromIndex(index);
        public string GetDataByIndex(int index) => At(Data, index);
        public string GetDataByKey(string key) => GetDataByIndex(Table.GetFieldIndexFromKey(key));

        public void SetDataByIndex(int index, string value)
        {
            if (At(Data, index) != null) Data[index] = value;
        }

        public void SetDataByKey(string key, string value) => SetDataByIndex(Table.GetFieldIndexFromKey(key), value);
        public short GetUsedFlag() => Used;
        public void SetUsedFlag(short used) => Used = used;

        /// <summary>
        /// Adds the number given to the number held in the field.
        /// </summary>
        public void IncrementStringDataByIndex(int index, string data)
        {
            double.TryParse(GetDataByIndex(index), out var value);
            double.TryParse(data, out var increment);
            SetDataByIndex(index, (value + increment).ToString());
        }
    }

    public class SketchDDataObject : SketchDObject
    {
        public string Name, Value;
        public bool Default;

        public string GetName() => Name;
        public string GetAttribute() => Value;
        public void SetAttribute(string value) => Value = value;
        public short IsDefault() => Flag(Default);
        public void SetDefault(short isDefault) => Default = isDefault != 0;
    }

    /// <summary>
    /// The application's components or templates: a set of tables kept in a file of the host's.
    /// </summary>
    public class SketchDTableFile : SketchDObject
    {
        public SketchDSite Site;

        public int CopyTableToSite(string tableName) => CopyTableTo(Site, tableName);
        public int CopyAllTablesToSite() => Tables.Count(t => CopyTableToSite(t.Name) != 0);
        public short CreateNewFile(string fileName, string path) => Record(nameof(CreateNewFile), fileName, path);
        public short OpenFile(string fileName, string path) => Directory.Exists(path) ? Record(nameof(OpenFile), fileName, path) : (short)0;
        public short SaveFile() => Record(nameof(SaveFile));
    }

    public class SketchDComponents : SketchDTableFile
    {
        public void ClearComponents() => Tables.Clear();
    }

    public class SketchDTemplates : SketchDTableFile
    {
        public new int AddTable(string tableName, int fieldCount) => Flag(base.AddTable(tableName, fieldCount) != null);
    }

    public class SketchDCommand : SketchDObject
    {
        public short Active, enabled = -1;
    }

    public class SketchDError : SketchDObject
    {
        public int ErrorCode, ErrorInfoType, StringIndex;
        public string ErrorInfo;

        public int GetErrorCode() => ErrorCode;
        public int GetErrorInfoType() => ErrorInfoType;
        public int GetStringIndex() => StringIndex;
        public string GetErrorInfo() => ErrorInfo;
    }

    public class SketchDWarning : SketchDObject
    {
        public int WarningCode;
        public string WarningInfo;

        public int GetWarningCode() => WarningCode;
        public string GetWarningInfo() => WarningInfo;
    }
}
