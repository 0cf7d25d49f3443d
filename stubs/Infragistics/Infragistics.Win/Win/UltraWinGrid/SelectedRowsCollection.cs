// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.SelectedRowsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The selected rows of a grid.</summary>
    public class SelectedRowsCollection : IEnumerable<UltraGridRow>, IEnumerable
    {
        private readonly List<UltraGridRow> rows = new List<UltraGridRow>();
        private readonly Selected owner;

        internal SelectedRowsCollection(Selected owner)
        {
            this.owner = owner;
        }

        /// <summary>The selected rows read as a rows collection (the selection's callers hand it on as one).</summary>
        public static implicit operator RowsCollection(SelectedRowsCollection selected)
        {
            // Infragistics' own SelectedRowsCollection has no conversion to RowsCollection; this
            // stub adds one that wraps the selected rows, and a null collection gives null.
            return selected == null ? null : RowsCollection.OfRows(selected.rows);
        }

        public int Count { get { return rows.Count; } }
        public UltraGridRow this[int index] { get { return rows[index]; } }
        public bool Contains(UltraGridRow row) { return rows.Contains(row); }
        public int IndexOf(UltraGridRow row) { return rows.IndexOf(row); }
        public object[] All { get { return rows.ToArray(); } }

        public int Add(UltraGridRow row)
        {
            if (!rows.Contains(row)) rows.Add(row);
            owner.Changed();
            return rows.IndexOf(row);
        }

        public void AddRange(UltraGridRow[] range)
        {
            foreach (UltraGridRow row in range) if (!rows.Contains(row)) rows.Add(row);
            owner.Changed();
        }

        public void Remove(UltraGridRow row)
        {
            rows.Remove(row);
            owner.Changed();
        }

        public void Clear()
        {
            rows.Clear();
            owner.Changed();
        }

        internal void Set(IEnumerable<UltraGridRow> range)
        {
            rows.Clear();
            rows.AddRange(range);
        }

        public void Sort()
        {
            rows.Sort((a, b) => a.Index.CompareTo(b.Index));
        }

        public IEnumerator<UltraGridRow> GetEnumerator() { return ((IEnumerable<UltraGridRow>)rows.ToArray()).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return rows.ToArray().GetEnumerator(); }
    }
}
