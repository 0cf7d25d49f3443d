// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDataSource.UltraDataRowsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>The rows of a data source, as a bindable list whose properties are the band's columns.</summary>
    public class UltraDataRowsCollection : IBindingList, ITypedList
    {
        private readonly List<UltraDataRow> rows = new List<UltraDataRow>();
        private readonly UltraDataSource source;

        internal UltraDataRowsCollection(UltraDataSource source, UltraDataBand band)
        {
            this.source = source;
            Band = band;
        }

        public UltraDataBand Band { get; private set; }
        internal UltraDataSource Source { get { return source; } }
        public int Count { get { return rows.Count; } }
        public UltraDataRow this[int index] { get { return rows[index]; } }
        public int IndexOf(UltraDataRow row) { return rows.IndexOf(row); }

        public event ListChangedEventHandler ListChanged;

        public UltraDataRow Add()
        {
            return Add(new object[0]);
        }

        public UltraDataRow Add(params object[] cellValues)
        {
            UltraDataRow row = new UltraDataRow();
            for (int i = 0; i < cellValues.Length && Band != null && i < Band.Columns.Count; i++)
                row.SetCellValue(Band.Columns[i].Key, cellValues[i]);
            Add(row);
            return row;
        }

        /// <summary>A row of the values given; the stand-in raises no RowAdding/RowAdded, whatever raiseAddEvents says.</summary>
        public UltraDataRow Add(bool raiseAddEvents, object[] cellValues)
        {
            return Add(cellValues);
        }

        public int Add(UltraDataRow row)
        {
            row.ParentCollection = this;
            rows.Add(row);
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemAdded, rows.Count - 1));
            return rows.Count - 1;
        }

        public void AddRange(object[] range)
        {
            foreach (UltraDataRow row in range)
            {
                row.ParentCollection = this;
                rows.Add(row);
            }
            RaiseReset();
        }

        public UltraDataRow InsertAt(int index)
        {
            UltraDataRow row = new UltraDataRow { ParentCollection = this };
            rows.Insert(index, row);
            RaiseReset();
            return row;
        }

        public void Remove(UltraDataRow row)
        {
            int index = rows.IndexOf(row);
            if (index >= 0) RemoveAt(index);
        }

        public void RemoveAt(int index)
        {
            rows.RemoveAt(index);
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
        }

        public void Clear()
        {
            rows.Clear();
            RaiseReset();
        }

        public void SetCount(int count)
        {
            while (rows.Count < count) rows.Add(new UltraDataRow { ParentCollection = this });
            while (rows.Count > count) rows.RemoveAt(rows.Count - 1);
            RaiseReset();
        }

        internal void RaiseReset()
        {
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        internal void RowChanged(UltraDataRow row, string key)
        {
            int index = rows.IndexOf(row);
            if (index >= 0) ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemChanged, index));
            if (source != null && Band != null && Band.Columns.Exists(key)) source.RaiseCellDataUpdated(row, Band.Columns[key]);
        }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            List<PropertyDescriptor> properties = new List<PropertyDescriptor>();
            if (Band != null)
                foreach (UltraDataColumn column in Band.Columns) properties.Add(new ColumnPropertyDescriptor(column));
            return new PropertyDescriptorCollection(properties.ToArray());
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return Band == null ? string.Empty : Band.Key;
        }

        private class ColumnPropertyDescriptor : PropertyDescriptor
        {
            private readonly UltraDataColumn column;

            public ColumnPropertyDescriptor(UltraDataColumn column) : base(column.Key, null)
            {
                this.column = column;
            }

            public override Type ComponentType { get { return typeof(UltraDataRow); } }
            public override bool IsReadOnly { get { return column.ReadOnly == DefaultableBoolean.True; } }
            public override Type PropertyType { get { return column.DataType ?? typeof(object); } }
            public override bool CanResetValue(object component) { return false; }
            public override object GetValue(object component) { return ((UltraDataRow)component).GetCellValue(column.Key); }
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { ((UltraDataRow)component).SetCellValue(column.Key, value); }
            public override bool ShouldSerializeValue(object component) { return false; }
        }

        object IList.this[int index] { get { return rows[index]; } set { throw new NotSupportedException(); } }
        int IList.Add(object value) { return Add((UltraDataRow)value); }
        bool IList.Contains(object value) { return rows.Contains(value as UltraDataRow); }
        int IList.IndexOf(object value) { return rows.IndexOf(value as UltraDataRow); }
        void IList.Insert(int index, object value) { rows.Insert(index, (UltraDataRow)value); RaiseReset(); }
        void IList.Remove(object value) { Remove((UltraDataRow)value); }
        bool IList.IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)rows).CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return rows; } }
        public IEnumerator GetEnumerator() { return rows.ToArray().GetEnumerator(); }
        object IBindingList.AddNew() { return Add(); }
        bool IBindingList.AllowNew { get { return Band == null || Band.ReadOnly != DefaultableBoolean.True; } }
        bool IBindingList.AllowEdit { get { return Band == null || Band.ReadOnly != DefaultableBoolean.True; } }
        bool IBindingList.AllowRemove { get { return Band == null || Band.ReadOnly != DefaultableBoolean.True; } }
        bool IBindingList.SupportsChangeNotification { get { return true; } }
        bool IBindingList.SupportsSearching { get { return false; } }
        bool IBindingList.SupportsSorting { get { return false; } }
        bool IBindingList.IsSorted { get { return false; } }
        PropertyDescriptor IBindingList.SortProperty { get { return null; } }
        ListSortDirection IBindingList.SortDirection { get { return ListSortDirection.Ascending; } }
        void IBindingList.AddIndex(PropertyDescriptor property) { }
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
        int IBindingList.Find(PropertyDescriptor property, object key) { return -1; }
        void IBindingList.RemoveIndex(PropertyDescriptor property) { }
        void IBindingList.RemoveSort() { }
    }
}
