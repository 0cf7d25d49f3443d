// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDataSource.UltraDataRow): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>A row of a data source: a value under each column's key, and a tag.</summary>
    public class UltraDataRow
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public UltraDataRow() { }

        /// <summary>A row from pairs of column key and value.</summary>
        public UltraDataRow(object[] keysAndValues)
        {
            for (int i = 0; i + 1 < keysAndValues.Length; i += 2)
                values[Convert.ToString(keysAndValues[i])] = keysAndValues[i + 1];
        }

        public object Tag { get; set; }
        public UltraDataRowsCollection ParentCollection { get; internal set; }
        public UltraDataBand Band { get { return ParentCollection == null ? null : ParentCollection.Band; } }
        public int Index { get { return ParentCollection == null ? -1 : ParentCollection.IndexOf(this); } }

        public object this[string key]
        {
            get { return GetCellValue(key); }
            set { SetCellValue(key, value); }
        }

        public object this[int index]
        {
            get { return GetCellValue(Band.Columns[index].Key); }
            set { SetCellValue(Band.Columns[index].Key, value); }
        }

        public object this[UltraDataColumn column]
        {
            get { return GetCellValue(column.Key); }
            set { SetCellValue(column.Key, value); }
        }

        public object GetCellValue(string key)
        {
            object value;
            if (values.TryGetValue(key, out value)) return value;
            UltraDataBand band = Band;
            return band != null && band.Columns.Exists(key) ? band.Columns[key].DefaultValue : null;
        }

        public object GetCellValue(UltraDataColumn column)
        {
            return GetCellValue(column.Key);
        }

        /// <summary>Sets a value; the data source raises CellDataUpdated and the bound list changes.</summary>
        public void SetCellValue(string key, object value)
        {
            UltraDataBand band = Band;
            UltraDataSource owner = ParentCollection == null ? null : ParentCollection.Source;
            if (owner != null && band != null && band.Columns.Exists(key))
            {
                CellDataUpdatingEventArgs args = new CellDataUpdatingEventArgs(this, band.Columns[key], value);
                if (!owner.RaiseCellDataUpdating(args)) return;
                value = args.NewValue;
            }
            values[key] = value;
            if (ParentCollection != null) ParentCollection.RowChanged(this, key);
        }

        public void SetCellValue(UltraDataColumn column, object value)
        {
            SetCellValue(column.Key, value);
        }

        public void SetCellValue(UltraDataColumn column, object value, bool suppressEvents)
        {
            // The suppressEvents flag is ignored in this stub, so CellDataUpdating and
            // CellDataUpdated are still raised, unlike Infragistics, where true suppresses those
            // events.
            SetCellValue(column.Key, value);
        }

        public UltraDataRowsCollection GetChildRows(string bandKey)
        {
            // Each call gives a new, empty collection with no data source, so child rows added to
            // it are not kept; Infragistics returns this row's own child rows of that band.
            return new UltraDataRowsCollection(null, Band == null ? null : Band.ChildBands[bandKey]);
        }
    }
}
