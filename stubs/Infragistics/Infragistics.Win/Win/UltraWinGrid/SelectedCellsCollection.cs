// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.SelectedCellsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The selected cells of a grid.</summary>
    public class SelectedCellsCollection : IEnumerable<UltraGridCell>, IEnumerable
    {
        private readonly List<UltraGridCell> cells = new List<UltraGridCell>();
        private readonly Selected owner;

        internal SelectedCellsCollection(Selected owner)
        {
            this.owner = owner;
        }

        public int Count { get { return cells.Count; } }
        public UltraGridCell this[int index] { get { return cells[index]; } }
        public bool Contains(UltraGridCell cell) { return cells.Contains(cell); }
        public object[] All { get { return cells.ToArray(); } }

        public int Add(UltraGridCell cell)
        {
            if (!cells.Contains(cell)) cells.Add(cell);
            owner.Changed();
            return cells.IndexOf(cell);
        }

        public void Remove(UltraGridCell cell)
        {
            cells.Remove(cell);
            owner.Changed();
        }

        public void Clear()
        {
            cells.Clear();
            owner.Changed();
        }

        internal void Set(IEnumerable<UltraGridCell> range)
        {
            cells.Clear();
            cells.AddRange(range);
        }

        public IEnumerator<UltraGridCell> GetEnumerator() { return ((IEnumerable<UltraGridCell>)cells.ToArray()).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return cells.ToArray().GetEnumerator(); }

        public UltraGridCell GetItem(int index) { return cells[index]; }

        /// <summary>Puts the cells in the grid's order: by row, then by the column's place.</summary>
        public void Sort()
        {
            cells.Sort((a, b) => a.Row == b.Row ? a.Column.Header.VisiblePosition.CompareTo(b.Column.Header.VisiblePosition)
                : a.Row.Index.CompareTo(b.Row.Index));
        }
    }
}
