// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ColumnsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A band's columns, found by index or key.</summary>
    public class ColumnsCollection : KeyedSubObjectsCollection<UltraGridColumn>
    {
        private readonly UltraGridBand band;

        internal ColumnsCollection(UltraGridBand band)
        {
            this.band = band;
        }

        public UltraGridBand Band { get { return band; } }

        public override int Add(UltraGridColumn column)
        {
            column.Band = band;
            int index = base.Add(column);
            band.RefreshGrid();
            return index;
        }

        /// <summary>Adds an unbound column.</summary>
        public UltraGridColumn Add(string key)
        {
            UltraGridColumn column = new UltraGridColumn(key);
            column.Header.VisiblePosition = Count;
            Add(column);
            return column;
        }

        public UltraGridColumn Add(string key, string caption)
        {
            UltraGridColumn column = Add(key);
            column.Header.Caption = caption;
            return column;
        }

        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn column in columns)
            {
                int existing = IndexOf(column.Key);
                if (existing >= 0) RemoveAt(existing);
                Add(column);
            }
        }

        public new ColumnEnumerator GetEnumerator()
        {
            List<UltraGridColumn> list = new List<UltraGridColumn>();
            foreach (UltraGridColumn column in (KeyedSubObjectsCollectionBase)this) list.Add(column);
            return new ColumnEnumerator(list);
        }

        public void ClearUnbound()
        {
            foreach (UltraGridColumn column in new List<UltraGridColumn>(this))
                if (!column.IsBound) Remove(column);
        }

    }
}
