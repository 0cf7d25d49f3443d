// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.VisibleRowsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The rows a scroll region shows now.</summary>
    public class VisibleRowsCollection : IEnumerable
    {
        private readonly List<VisibleRow> rows = new List<VisibleRow>();

        internal VisibleRowsCollection(UltraGridBase grid)
        {
            if (grid == null || grid.View.RowCount == 0) return;
            int first = Math.Max(0, grid.View.FirstDisplayedScrollingRowIndex);
            int count = grid.View.DisplayedRowCount(true);
            for (int i = first; i < first + count; i++)
            {
                UltraGridRow row = grid.ViewRow(i);
                if (row != null) rows.Add(new VisibleRow(row));
            }
        }

        public int Count { get { return rows.Count; } }
        public VisibleRow this[int index] { get { return rows[index]; } }

        public VisibleRowEnumerator GetEnumerator() { return new VisibleRowEnumerator(rows); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        /// <summary>Walks the shown rows.</summary>
        public class VisibleRowEnumerator : IEnumerator
        {
            private readonly List<VisibleRow> rows;
            private int index = -1;

            internal VisibleRowEnumerator(List<VisibleRow> rows)
            {
                this.rows = rows;
            }

            public VisibleRow Current { get { return rows[index]; } }
            object IEnumerator.Current { get { return Current; } }
            public bool MoveNext() { return ++index < rows.Count; }
            public void Reset() { index = -1; }
        }

        public bool Contains(UltraGridRow row) { return rows.Exists(r => r.Row == row); }
    }
}
