// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.CellsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using Infragistics.Win;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A row's cells, one a column, made as they are asked for.</summary>
    public class CellsCollection : IEnumerable<UltraGridCell>
    {
        private readonly UltraGridRow row;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();

        internal CellsCollection(UltraGridRow row)
        {
            this.row = row;
        }

        public int Count { get { return row.Band.Columns.Count; } }

        public UltraGridCell this[UltraGridColumn column]
        {
            get
            {
                UltraGridCell cell;
                if (!cells.TryGetValue(column, out cell))
                    cells[column] = cell = row.CreateCell(column);
                return cell;
            }
        }

        public UltraGridCell this[string key] { get { return this[row.Band.Columns[key]]; } }
        public UltraGridCell this[int index] { get { return this[row.Band.Columns[index]]; } }

        public bool Exists(string key) { return row.Band.Columns.Exists(key); }
        public bool Contains(string key) { return Exists(key); }
        public int IndexOf(UltraGridCell cell) { return cell.Column.Index; }
        public int IndexOf(string key) { return row.Band.Columns.IndexOf(key); }

        internal bool Has(UltraGridColumn column) { return cells.ContainsKey(column); }

        public IEnumerator<UltraGridCell> GetEnumerator()
        {
            List<UltraGridCell> list = new List<UltraGridCell>();
            foreach (UltraGridColumn column in row.Band.Columns) list.Add(this[column]);
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
