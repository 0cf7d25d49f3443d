/*
 * Holds the rows of one document table in a list that is the table itself, and exposes them for
 * data binding, sorting and binary serialization. Each row tracks two indexes: prRowIndex, its
 * current position, and prDefaultRowIndex, its insertion order, which Compare uses to restore the
 * unsorted order. Add, RemoveRow and the sort methods renumber these indexes so they stay in step
 * with the list. The optional row limit and auto-increment numbering are applied inside Add and
 * RemoveRow. Binding clients learn of changes through ListChanged, and the document learns of them
 * through CallDocumentChangedValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections;
using System.Data;
using System.IO;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report.Control;

namespace MELVILIA.Document.Data
{
    /// <summary>
    /// The table is its own IComparer, so prRows.Sort(this) orders rows by the field names and
    /// direction stored in prCurrSortFieldName and prCurrSortType.
    /// </summary>
    [Serializable]
    public class DocumentTable : List<IDocumentRow>, IDocumentTable, ISerializable, IComparer<IDocumentRow>
    {
        /// <summary>
        /// prRows returns the table itself, so every list operation made through it changes the
        /// same storage that binding clients enumerate.
        /// </summary>
        private List<IDocumentRow> prRows { get { return this; } }
        internal Document prDocument;
        internal PropertyInfo prPropertyInfo;
        /// <summary>
        /// Holds a single field name or a list of names separated by commas or semicolons for
        /// Compare; it is empty until a sort is applied.
        /// </summary>
        protected string prCurrSortFieldName;
        protected SortType prCurrSortType;

        protected bool prEnableAutoinc;
        /// <summary>
        /// Zero or a negative value means no limit, because Add, InsertRow and AddNew check it only
        /// when it is positive.
        /// </summary>
        protected int prLimitRowCount;

        public DocumentTable()
        {
            prCurrSortType = SortType.NONE;
            prCurrSortFieldName = "";
            prEnableAutoinc = false;
            prLimitRowCount = 0;
        }

        internal void CallDocumentChangedValue(string tableName, string field, int row)
        {
            Doc.CallDocumentChangedValue(tableName, field, row);
        }

        /// <summary>
        /// Appends when index is negative, otherwise inserts at index, and returns the row's new
        /// position. When the limit is reached the row is not added, and the index of the last
        /// existing row is returned; for example, a limit of 3 with 3 rows returns 2.
        /// </summary>
        protected int Add(DocumentRow row, int index)
        {
            if (prLimitRowCount > 0)
            {
                if (prRows.Count >= prLimitRowCount)
                    return prRows.Count - 1;
            }

            bool addToEnd = (index < 0);
            if (index < 0)
                prRows.Add(row);
            else
                prRows.Insert(index, row);
            int newRowIndex = index;
            if (addToEnd)
                newRowIndex = prRows.Count - 1;

            row.prTable = this;
            row.prRowIndex = newRowIndex;
            row.prDefaultRowIndex = newRowIndex;
            row.InitForNewRow();

            int rowCount = GetRowCount();
            // Appending needs no renumbering, but an insert in the middle shifts every later row,
            // so all current positions are rewritten from 0.
            if (!addToEnd)
            {
                for (int i = 0; i < rowCount; i++)
                {
                    (prRows[i] as DocumentRow).prRowIndex = i;
                }
                // Insertion-order indexes at or above the new one move up by one.
                // Example: inserting at 2 turns default indexes 2,3 into 3,4. The new row itself
                // keeps its index.
                for (int i = 0; i < rowCount; i++)
                {
                    int iInd = (prRows[i] as DocumentRow).prDefaultRowIndex;
                    if (prRows[i] != row && iInd >= newRowIndex)
                        (prRows[i] as DocumentRow).prDefaultRowIndex = iInd + 1;
                }
            }
            // Auto-increment numbering starts one row before the new row (or at row 0) and runs to
            // the end, writing position plus AutoIncStart. Example: with AutoIncStart 1, inserting
            // at 3 into 5 rows gives rows 2 to 5 the values 3 to 6.
            if (EnableNativeAutoinc)
            {
                foreach (PropertyInfo info in this.Properties)
                {
                    if (info.IsAutoIncType.HasValue)
                    {
                        if (info.IsAutoIncType.Value)
                        {
                            for (int i = newRowIndex == 0 ? 0 : newRowIndex - 1; i < rowCount; i++)
                            {
                                this.GetRow(i).SetValue(info, i + info.AutoIncStart);
                            }
                        }
                    }
                }
            }
            return newRowIndex;
        }

        public string Name
        {
            get { return prPropertyInfo.Name; }
        }

        public PropertyInfo[] Properties
        {
            get { return prPropertyInfo.PropertyTable; }
        }

        public Document Doc
        {
            get { return prDocument; }
        }

        public int GetRowCount()
        {
            return prRows.Count;
        }

        public IDocumentRow GetRow(int row_index)
        {
            // An out-of-range index yields null instead of throwing.
            if (row_index < 0 || row_index >= GetRowCount())
                return null;
            return prRows[row_index];
        }

        /// <summary>
        /// Appends without raising ListChanged or the document callback; AddNew and InsertRow add
        /// those notifications on top.
        /// </summary>
        public int NewRow()
        {
            return Add(new DocumentRow(), -1);
        }

        public void RemoveRow(int row_index)
        {
            // The removed row's insertion index is read before RemoveAt so that later default
            // indexes can close the gap. For example, removing the row with default index 1 from
            // defaults 0,1,2,3 leaves 0,1,2.
            int removedDefaultIndex = (prRows[row_index] as DocumentRow).prDefaultRowIndex;
            prRows.RemoveAt(row_index);
            int rowCount = this.GetRowCount();
            for (int i = 0; i < rowCount; i++)
            {
                (prRows[i] as DocumentRow).prRowIndex = i;
            }
            for (int i = 0; i < rowCount; i++)
            {
                int iInd = (prRows[i] as DocumentRow).prDefaultRowIndex;
                if (iInd >= removedDefaultIndex)
                    (prRows[i] as DocumentRow).prDefaultRowIndex = iInd - 1;
            }
            // Reports the deletion to the document with an empty field name and the removed
            // position.
            CallDocumentChangedValue(prPropertyInfo.Name, "", row_index);
            if (EnableNativeAutoinc)
            {
                foreach (PropertyInfo info in this.Properties)
                {
                    if (info.IsAutoIncType.HasValue)
                    {
                        if (info.IsAutoIncType.Value)
                        {
                            // Renumbering starts one row before the removed position, and rows
                            // above that point keep their values.
                            for (int i = row_index == 0 ? 0 : row_index - 1; i < rowCount; i++)
                            {
                                this.GetRow(i).SetValue(info, i + info.AutoIncStart);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides List.RemoveAt. Because the class lists IDocumentTable, calls made through the
        /// table's list interfaces map to this method, which renumbers the rows and then raises
        /// ItemDeleted with the removed index.
        /// </summary>
        public void RemoveAt(int row_index)
        {
            RemoveRow(row_index);
            if (this.ListChanged != null)
            {
                ListChangedEventArgs eventArgs = new ListChangedEventArgs(ListChangedType.ItemDeleted, row_index);
                this.ListChanged(this, eventArgs);
            }
        }

        /// <summary>
        /// Checks the limit itself so that a full table raises neither the change callback nor
        /// ListChanged; the returned index then points at the last existing row.
        /// </summary>
        public int InsertRow(int index)
        {
            if (prLimitRowCount > 0)
            {
                if (prRows.Count >= prLimitRowCount)
                    return prRows.Count - 1;
            }

            int rowIndex = Add(new DocumentRow(), index);
            CallDocumentChangedValue(prPropertyInfo.Name, "", rowIndex);
            if (this.ListChanged != null)
            {
                ListChangedEventArgs eventArgs = new ListChangedEventArgs(ListChangedType.ItemAdded, rowIndex);
                this.ListChanged(this, eventArgs);
            }
            return rowIndex;
        }

        public PropertyInfo GetPropertyByName(string name)
        {
            return this.prPropertyInfo.GetPropertyByName(name);
        }

        /// <summary>
        /// Delegates with no document and no property info; the four-argument form lets callers
        /// supply both.
        /// </summary>
        public DocumentTable(SerializationInfo info, StreamingContext context)
            : this(info, context, null, null)
        { }
        public DocumentTable(SerializationInfo info, StreamingContext context, Document document, PropertyInfo propertyInfo)
            : this()
        {
            prDocument = document;
            prPropertyInfo = propertyInfo;
            // The context value, as text, is appended to both keys, so tables written with
            // different context values get distinct keys in one SerializationInfo.
            string strUid = context.Context == null ? String.Empty : context.Context.ToString();
            int rowCount = info.GetInt32("dtcount" + strUid);
            byte[] buffer = (byte[])info.GetValue("dtdata" + strUid, typeof(byte[]));
            // An empty data block means no rows, whatever count was stored.
            if (buffer.Length == 0)
                return;
            MemoryStream stream = new MemoryStream(buffer);
            BinaryReader reader = new BinaryReader(stream);
            try
            {
                // Each row is a length-prefixed base block followed by length-prefixed format and
                // merge blocks, where a length of zero marks an absent block. The format block is
                // read only when the document Version exceeds 15, and the merge block only when it
                // exceeds 20.
                for (int i = 0; i < rowCount; i++)
                {
                    int length = reader.ReadInt32();
                    byte[] rowBuffer = reader.ReadBytes(length);
                    // base
                    DocumentRow row = new DocumentRow();
                    row.prTable = this;
                    row.SetSerializationBuffer(rowBuffer);
                    //  format
                    if (prDocument.Version > 15)
                    {
                        length = reader.ReadInt32();
                        if (length > 0)
                        {
                            rowBuffer = reader.ReadBytes(length);
                            row.SetFormatsSerializationBuffer(rowBuffer);
                        }
                    }
                    // merge
                    if (prDocument.Version > 20)
                    {
                        length = reader.ReadInt32();
                        if (length > 0)
                        {
                            rowBuffer = reader.ReadBytes(length);
                            row.SetMergesSerializationBuffer(rowBuffer);
                        }
                    }
                    // Add appends the row and sets both indexes. The limit and auto-increment
                    // flags still hold their defaults from this(), so every stored row is kept and
                    // no values are renumbered.
                    Add(row, -1);
                }
            }
            finally
            {
                reader.Close();
                stream.Close();
            }
        }


        /// <summary>
        /// Writes the layout that the deserializing constructor reads, and for each row it writes
        /// both the format and the merge length fields.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            string strUid = context.Context == null ? String.Empty : context.Context.ToString();
            int rowCount = GetRowCount();
            info.AddValue("dtcount" + strUid, rowCount);
            Stream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            byte[] buffer = null;
            string tempFileName = null;
            bool isPH2 = false;
            try
            {
                for (int i = 0; i < rowCount; i++)
                {
                    // Rows are buffered in memory until more than 1,048,576 bytes have been
                    // written. The content is then copied into a new file in TEMP, TMP or the
                    // application data folder, tried in that order, and writing continues in that
                    // file.
                    if (!isPH2 && stream.Position > 1048576)
                    {
                        string tempPath = Environment.GetEnvironmentVariable("TEMP");
                        if (string.IsNullOrEmpty(tempPath))
                            tempPath = Environment.GetEnvironmentVariable("TMP");
                        if (string.IsNullOrEmpty(tempPath))
                            tempPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                        tempFileName = Path.Combine(tempPath, Guid.NewGuid().ToString());
                        // Переносим данные в файл
                        byte[] bufFromMemory = new byte[stream.Length];
                        stream.Seek(0, SeekOrigin.Begin);
                        stream.Read(bufFromMemory, 0, bufFromMemory.Length);
                        writer.Close();
                        writer = null;
                        stream.Dispose();
                        stream = null;
                        stream = new FileStream(tempFileName, FileMode.Create, FileAccess.ReadWrite);
                        writer = new BinaryWriter(stream);
                        writer.Write(bufFromMemory);
                        isPH2 = true;
                    }
                    IDocumentRow row = GetRow(i);
                    buffer = row.GetSerializationBuffer();
                    writer.Write((int)buffer.Length);
                    writer.Write(buffer);
                    writer.Flush();
                    // format
                    buffer = row.GetFormatsSerializationBuffer();
                    if (buffer == null || buffer.Length == 0)
                        writer.Write((int)0);
                    else
                    {
                        writer.Write((int)buffer.Length);
                        writer.Write(buffer);
                    }
                    // merge
                    buffer = row.GetMergesSerializationBuffer();
                    if (buffer == null || buffer.Length == 0)
                        writer.Write((int)0);
                    else
                    {
                        writer.Write((int)buffer.Length);
                        writer.Write(buffer);
                    }
                    writer.Flush();
                }
                // The whole stream, whether in memory or in the file, is read back into one array
                // that goes into the SerializationInfo.
                buffer = new byte[stream.Length];
                stream.Seek(0, SeekOrigin.Begin);
                stream.Read(buffer, 0, buffer.Length);
            }
            finally
            {
                writer.Close();
                stream.Dispose();
                // The temporary file is deleted even when writing fails.
                if (tempFileName != null && File.Exists(tempFileName))
                    File.Delete(tempFileName);
            }
            if (buffer == null)
                buffer = new byte[0];
            info.AddValue("dtdata" + strUid, buffer);
        }

        /// <summary>
        /// Compares one field in the given direction, and an unknown field name compares as equal.
        /// Dictionary fields are compared by their DicType. Numeric types compare as decimals, and
        /// date and time types compare as DateTime, with an empty value placed before any value
        /// when ascending and after it when descending. All other types compare as case-insensitive
        /// strings.
        /// </summary>
        private int Compare(IDocumentRow x, IDocumentRow y, string sortFieldName, SortType sortType)
        {
            PropertyInfo propInfo = GetPropertyByName(sortFieldName);
            if (propInfo == null)
                return 0;
            TypeProperty propType = propInfo.Type;
            if (propType == TypeProperty.typeVBDictionary)
                propType = GetPropertyByName(sortFieldName).DicType;

            switch (propType)
            {
                case TypeProperty.typeDecimalAsText:
                case TypeProperty.typeFloat:
                case TypeProperty.typeLong:
                    {
                        if (sortType == SortType.ASC)
                            return decimal.Compare(x.GetDecimalValue(propInfo), y.GetDecimalValue(propInfo));
                        else
                            return decimal.Compare(y.GetDecimalValue(propInfo), x.GetDecimalValue(propInfo));
                    }
                case TypeProperty.typeTime:
                case TypeProperty.typeDate:
                case TypeProperty.typeDateTime:
                    {
                        DateTime? xDate = x.GetDateTimeValue(propInfo);
                        DateTime? yDate = y.GetDateTimeValue(propInfo);
                        if (!xDate.HasValue && !yDate.HasValue)
                            return 0;
                        if (xDate.HasValue && !yDate.HasValue)
                        {
                            if (sortType == SortType.ASC)
                                return 1;
                            else
                                return -1;
                        }
                        if (!xDate.HasValue && yDate.HasValue)
                        {
                            if (sortType == SortType.ASC)
                                return -1;
                            else
                                return 1;
                        }
                        if (sortType == SortType.ASC)
                            return DateTime.Compare(xDate.Value, yDate.Value);
                        else
                            return DateTime.Compare(yDate.Value, xDate.Value);
                    }
                default:
                    {
                        if (sortType == SortType.ASC)
                            return string.Compare(x.GetStringValue(propInfo), y.GetStringValue(propInfo), true);
                        else
                            return string.Compare(y.GetStringValue(propInfo), x.GetStringValue(propInfo), true);
                    }
            }
        }

        private int Compare(IDocumentRow x, IDocumentRow y, string sortFieldName)
        {
            return Compare(x, y, sortFieldName, prCurrSortType);
        }

        /// <summary>
        /// With no sort active, rows compare by insertion order, which is how RemoveSort puts the
        /// rows back as they were added.
        /// </summary>
        public int Compare(IDocumentRow x, IDocumentRow y)
        {
            // сначала сравниваем поля
            if (prCurrSortType == SortType.NONE)
            {
                if ((x as DocumentRow).prDefaultRowIndex > (y as DocumentRow).prDefaultRowIndex)
                    return 1;
                if ((x as DocumentRow).prDefaultRowIndex < (y as DocumentRow).prDefaultRowIndex)
                    return -1;
                return 0;
            }
            else
            {
                // Semicolons in the stored list are replaced by commas, which changes
                // prCurrSortFieldName itself. Fields are then compared left to right until one
                // differs, so "Name;Date" sorts by Name and breaks ties by Date.
                if (prCurrSortFieldName.Contains(";"))
                    prCurrSortFieldName = prCurrSortFieldName.Replace(';', ',');
                if (prCurrSortFieldName.Contains(","))
                {
                    int resComparer = 0;
                    foreach(string fieldName in prCurrSortFieldName.Split(new char[]{','}, StringSplitOptions.RemoveEmptyEntries))
                    {
                        resComparer = Compare(x, y, fieldName);
                        if (resComparer != 0)
                            break;

                    }
                    // Rows equal on every listed field fall back to their RowIndex, giving a fixed
                    // order for equal keys.
                    if (resComparer == 0)
                    {
                        resComparer = x.RowIndex.CompareTo(y.RowIndex);
                    }
                    return resComparer;

                }
                else
                {
                    int resComparer = 0;
                    resComparer = Compare(x, y, prCurrSortFieldName);
                    if (resComparer == 0)
                    {
                        resComparer = x.RowIndex.CompareTo(y.RowIndex);
                    }
                    return resComparer;
                }
            }
           
        }

        /// <summary>
        /// Stores the field and direction for Compare, sorts the list in place, rewrites the
        /// current positions and then runs the document script function TABLE. An empty field name
        /// leaves everything unchanged.
        /// </summary>
        public void Sort(string fieldName, SortType type)
        {
            if (string.IsNullOrEmpty(fieldName))
                return;
            prCurrSortFieldName = fieldName;
            prCurrSortType = type;
            prRows.Sort(this);
            for (int i = 0; i < GetRowCount(); i++)
            {
                (prRows[i] as DocumentRow).prRowIndex = i;
            }
            Doc.Script.RunFunction(@"TABLE");
        }

        /// <summary>
        /// Multi-key sort given as ordered pairs of field and direction. Any active single-field
        /// sort is first undone, so the list starts from insertion order, and an empty or null list
        /// stops there. The stored field and direction are not set, so HasSort stays false, and
        /// rows equal on every pair may end up in any order.
        /// </summary>
        public void Sort(List<Tuple<string, SortType>> sortDesc)
        {
            if (HasSort)
                RemoveSort();
            if (sortDesc == null || sortDesc.Count == 0)
                return;
            prRows.Sort(
                    (x, y) =>
                    {
                        int res = 0;
                        foreach (var item in sortDesc)
                        {
                            res = Compare(x, y, item.Item1, item.Item2);
                            if (res != 0)
                                return res;
                        }
                        return res;
                    }
                );
            for (int i = 0; i < GetRowCount(); i++)
            {
                (prRows[i] as DocumentRow).prRowIndex = i;
            }
            Doc.Script.RunFunction(@"TABLE");
        }

        public void Sort(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return;
            Sort(fieldName, SortType.ASC);
        }

        /// <summary>
        /// Returns whether a sort is active; type receives the next direction in the cycle NONE,
        /// ASC, DESC, not the current one.
        /// </summary>
        public bool SortInfo(out string fieldName, out SortType type)
        {
            fieldName = this.prCurrSortFieldName;
            type = this.NextSortType;
            return this.HasSort;
        }

        public bool HasSort
        {
            get { return prCurrSortType != SortType.NONE; }
        }

        public SortType NextSortType
        {
            get
            {
                if (prCurrSortType == SortType.NONE)
                    return SortType.ASC;
                else
                    if (prCurrSortType == SortType.ASC)
                        return SortType.DESC;
                    else
                        return SortType.NONE;
            }
        }

        #region IBindingList Members

        public void AddIndex(PropertyDescriptor property)
        {
            // nothing to do all fields be search enabled
            return;
        }

        /// <summary>
        /// Returns null instead of a row when the limit is reached. Otherwise it appends a row,
        /// raises ItemAdded and returns the new row, but unlike InsertRow it does not call the
        /// document change callback.
        /// </summary>
        public object AddNew()
        {
            if (prLimitRowCount > 0 && prRows.Count >= prLimitRowCount)
                return null;
            int rowIndex = NewRow();
            if (this.ListChanged != null)
            {
                ListChangedEventArgs eventArgs = new ListChangedEventArgs(ListChangedType.ItemAdded, rowIndex);
                this.ListChanged(this, eventArgs);
            }
            return GetRow(rowIndex);
        }

        public bool AllowEdit
        {
            get { return true; }
        }

        public bool AllowNew
        {
            get { return true; }
        }

        public bool AllowRemove
        {
            get { return true; }
        }

        /// <summary>
        /// Goes through Sort, so the TABLE script runs just as it does for any other sort.
        /// </summary>
        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            SortType sortType = SortType.NONE;
            if (direction == ListSortDirection.Ascending)
                sortType = SortType.ASC;
            else if (direction == ListSortDirection.Descending)
                sortType = SortType.DESC;
            Sort(property.Name, sortType);
        }

        public int Find(PropertyDescriptor property, object key)
        {
            return 0;
        }

        public bool IsSorted
        {
            get { return HasSort; }
        }

        public event ListChangedEventHandler ListChanged;

        public void RemoveIndex(PropertyDescriptor property)
        {
            // nothing to do all fields be search enabled
            return;
        }

        /// <summary>
        /// Sorting with NONE makes Compare use insertion order, which puts the rows back as they
        /// were added. If no field name has been stored, Sort returns early and nothing changes.
        /// </summary>
        public void RemoveSort()
        {
            Sort(prCurrSortFieldName, SortType.NONE);
        }

        /// <summary>
        /// NONE also reports Descending, so check IsSorted first.
        /// </summary>
        public ListSortDirection SortDirection
        {
            get
            {
                if (prCurrSortType == SortType.ASC)
                    return ListSortDirection.Ascending;
                else
                    return ListSortDirection.Descending;
            }
        }

        /// <summary>
        /// Builds a new descriptor on each call from the stored field name.
        /// </summary>
        public PropertyDescriptor SortProperty
        {
            get
            {
                return new Binding.MELVILIARowPropertyDescriptor(GetPropertyByName(prCurrSortFieldName));
            }
        }

        public bool SupportsChangeNotification
        {
            get { return true; }
        }

        public bool SupportsSearching
        {
            get { return false; }
        }

        public bool SupportsSorting
        {
            get { return true; }
        }

        #endregion

        /// <summary>
        /// Renumbers every auto-increment field from the first row with script execution switched
        /// off, and restores the previous setting even on failure. Example: with AutoIncStart 1,
        /// three rows receive 1, 2 and 3.
        /// </summary>
        public void RecalcIncFields()
        {
            bool oldScript = false;
            if (prDocument.Script != null)
            {
                oldScript = prDocument.Script.isScriptAllow;
                prDocument.Script.isScriptAllow = false;
            }
            try
            {
                foreach (PropertyInfo info in this.Properties)
                {
                    if (info.IsAutoIncType.HasValue)
                    {
                        if (info.IsAutoIncType.Value)
                        {
                            for (int i = 0; i < this.GetRowCount(); i++)
                            {
                                this.GetRow(i).SetValue(info, i + info.AutoIncStart);
                            }
                        }
                    }
                }
            }
            finally
            {
                if (prDocument.Script != null)
                {
                    prDocument.Script.isScriptAllow = oldScript;
                }
            }
        }

        /// <summary>
        /// When true, Add and RemoveRow renumber auto-increment fields themselves; when false, they
        /// leave those values as they are.
        /// </summary>
        public bool EnableNativeAutoinc
        {
            get
            {
                return prEnableAutoinc;
            }
            set
            {
                prEnableAutoinc = value;
            }
        }

        public int LimitRowCount
        {
            get
            {
                return prLimitRowCount;
            }
            set
            {
                prLimitRowCount = value;
            }
        }

        /// <summary>
        /// True when at least one property is flagged as auto-increment; a null flag counts as not
        /// set.
        /// </summary>
        public bool HasAutoinc
        {
            get
            {
                bool result = false;
                foreach (PropertyInfo info in this.Properties)
                {
                    if (info.IsAutoIncType.HasValue)
                    {
                        if (info.IsAutoIncType.Value)
                        {
                            result = true;
                            break;
                        }
                    }
                }
                return result;
            }
        }
    }
}
