// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.SortedColumnsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The columns a band's rows are sorted by, first first.</summary>
    public class SortedColumnsCollection : IEnumerable
    {
        private readonly UltraGridBand band;
        private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();

        internal SortedColumnsCollection(UltraGridBand band)
        {
            this.band = band;
        }

        public int Count { get { return columns.Count; } }
        public UltraGridColumn this[int index] { get { return columns[index]; } }
        public UltraGridColumn this[string key] { get { return columns.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); } }

        public bool Contains(UltraGridColumn column) { return columns.Contains(column); }

        public int Add(UltraGridColumn column, bool descending)
        {
            return Add(column, descending, false);
        }

        /// <summary>
        /// This stub ignores groupBy, so the column is only sorted. In Infragistics, true also
        /// makes it a group-by column.
        /// </summary>
        public int Add(UltraGridColumn column, bool descending, bool groupBy)
        {
            if (!columns.Contains(column)) columns.Add(column);
            column.SetSortIndicator(descending ? SortIndicator.Descending : SortIndicator.Ascending);
            band.RefreshGrid();
            return columns.IndexOf(column);
        }

        public int Add(string key, bool descending)
        {
            return Add(band.Columns[key], descending);
        }

        public int Add(string key, bool descending, bool groupBy)
        {
            return Add(band.Columns[key], descending, groupBy);
        }

        public void Remove(string key)
        {
            UltraGridColumn column = this[key];
            if (column != null) Remove(column);
        }

        public void Remove(UltraGridColumn column)
        {
            if (columns.Remove(column))
            {
                column.SetSortIndicator(SortIndicator.None);
                band.RefreshGrid();
            }
        }

        public void Clear()
        {
            foreach (UltraGridColumn column in columns) column.SetSortIndicator(SortIndicator.None);
            columns.Clear();
            band.RefreshGrid();
        }

        /// <summary>
        /// The regroup flag is ignored here and the grid is just refreshed. In Infragistics, true
        /// also regroups the rows by their group-by columns.
        /// </summary>
        public void RefreshSort(bool regroup)
        {
            band.RefreshGrid();
        }

        public IEnumerator GetEnumerator() { return columns.ToArray().GetEnumerator(); }

        public void Insert(int index, UltraGridColumn column, bool descending)
        {
            columns.Remove(column);
            columns.Insert(Math.Min(index, columns.Count), column);
            column.SetSortIndicator(descending ? SortIndicator.Descending : SortIndicator.Ascending);
            band.RefreshGrid();
        }
        public int IndexOf(UltraGridColumn column) { return columns.IndexOf(column); }
        public int IndexOf(string key) { return columns.FindIndex(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); }
    }
}
