// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The rows of a band under one parent (the grid, a row or a group-by row), in display order.</summary>
    public class RowsCollection : Infragistics.Shared.DisposableObjectCollectionBase, IEnumerable<UltraGridRow>, IEnumerable
    {
        private readonly List<UltraGridRow> rows = new List<UltraGridRow>();

        internal RowsCollection(UltraGridBase grid, UltraGridBand band, UltraGridRow parentRow)
        {
            Grid = grid;
            Band = band;
            ParentRow = parentRow;
            SummaryValues = new SummaryValuesCollection(this);
        }

        /// <summary>A collection of the given rows as they stand (a grid's selected rows read as rows).</summary>
        internal static RowsCollection OfRows(IEnumerable<UltraGridRow> items)
        {
            RowsCollection collection = new RowsCollection(null, null, null);
            collection.rows.AddRange(items);
            return collection;
        }

        public UltraGridBase Grid { get; private set; }
        public UltraGridBand Band { get; private set; }
        public UltraGridRow ParentRow { get; private set; }
        public IList List { get; private set; }
        public SummaryValuesCollection SummaryValues { get; private set; }
        public ColumnFiltersCollection ColumnFilters { get { return Band.ColumnFilters; } }
        /// <summary>
        /// Always false in this stub, so group-by rows never appear here. In Infragistics it is
        /// true when the collection holds the group-by rows of a grouped band.
        /// </summary>
        public bool IsGroupByRows { get { return false; } }
        public override int Count { get { return rows.Count; } }
        public UltraGridRow this[int index] { get { EnsureOrdered(); return rows[index]; } }
        public int IndexOf(UltraGridRow row) { EnsureOrdered(); return rows.IndexOf(row); }

        /// <summary>Set when the band's sort or filters changed; the rows are ordered again when next read.</summary>
        internal bool OrderDirty;

        private void EnsureOrdered()
        {
            if (OrderDirty) ApplySortAndFilter();
        }
        public bool Contains(UltraGridRow row) { return rows.Contains(row); }
        private UltraGridFilterRow filterRow;

        /// <summary>The band's filter row (hidden while the layout shows none); null outside a grid.</summary>
        public UltraGridFilterRow FilterRow
        {
            get
            {
                if (Grid == null) return null;
                return filterRow ?? (filterRow = new UltraGridFilterRow(this));
            }
        }
        /// <summary>
        /// Always null in this stub. In Infragistics it gives the band's template add-row when the
        /// layout shows one.
        /// </summary>
        public UltraGridRow TemplateAddRow { get { return null; } }

        public int FilteredInRowCount
        {
            get
            {
                EnsureOrdered();
                int count = 0;
                foreach (UltraGridRow row in rows) if (!row.IsFilteredOut) count++;
                return count;
            }
        }

        public int VisibleRowCount
        {
            get
            {
                EnsureOrdered();
                int count = 0;
                foreach (UltraGridRow row in rows) if (!row.HiddenResolved) count++;
                return count;
            }
        }

        /// <summary>Loads the rows of a list, keeping the row objects of list objects already shown.</summary>
        internal List<UltraGridRow> Load(IList list)
        {
            List = list;
            Dictionary<object, UltraGridRow> old = new Dictionary<object, UltraGridRow>();
            foreach (UltraGridRow row in rows)
                if (row.ListObject != null) old[Identity(row.ListObject)] = row;
            List<UltraGridRow> added = new List<UltraGridRow>();
            rows.Clear();
            if (list != null)
                foreach (object item in list)
                {
                    UltraGridRow row;
                    if (!old.TryGetValue(Identity(item), out row))
                    {
                        row = new UltraGridRow(this, item);
                        added.Add(row);
                    }
                    row.ListObject = item;
                    rows.Add(row);
                }
            ApplySortAndFilter();
            return added;
        }

        private static object Identity(object item)
        {
            DataRowView view = item as DataRowView;
            return view != null ? (object)view.Row : item;
        }

        /// <summary>Orders the rows by the band's sorted columns and marks those the filters leave out.</summary>
        internal void ApplySortAndFilter()
        {
            OrderDirty = false;
            List<UltraGridColumn> sorted = new List<UltraGridColumn>();
            foreach (UltraGridColumn column in Band.SortedColumns) sorted.Add(column);
            if (sorted.Count > 0)
            {
                List<UltraGridRow> copy = new List<UltraGridRow>(rows);
                copy.Sort((a, b) =>
                {
                    foreach (UltraGridColumn column in sorted)
                    {
                        int result = column.SortComparer != null
                            ? column.SortComparer.Compare(a.Cells[column], b.Cells[column])
                            : CompareValues(a.GetCellValue(column), b.GetCellValue(column));
                        if (column.SortIndicator == SortIndicator.Descending) result = -result;
                        if (result != 0) return result;
                    }
                    return rows.IndexOf(a).CompareTo(rows.IndexOf(b));
                });
                rows.Clear();
                rows.AddRange(copy);
            }
            foreach (UltraGridRow row in rows)
                row.IsFilteredOut = !Band.ColumnFilters.Passes(row);
        }

        internal static int CompareValues(object a, object b)
        {
            bool aNull = a == null || a is DBNull, bNull = b == null || b is DBNull;
            if (aNull || bNull) return aNull == bNull ? 0 : (aNull ? -1 : 1);
            if (a is string && b is string) return string.Compare((string)a, (string)b, StringComparison.CurrentCultureIgnoreCase);
            if (a is IComparable && a.GetType() == b.GetType()) return ((IComparable)a).CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        internal void DeleteRow(UltraGridRow row)
        {
            if (row.ListObject is DataRowView) ((DataRowView)row.ListObject).Delete();
            else if (List != null && !List.IsFixedSize) List.Remove(row.ListObject);
            rows.Remove(row);
            row.Selected = false; // a deleted row leaves the selection (UCRefBookList deletes while Selected.Rows has any)
            if (Grid != null) Grid.RefreshView();
        }

        /// <summary>Redraws the rows, or raises InitializeRow again for each.</summary>
        public void Refresh(RefreshRow action)
        {
            if (action == RefreshRow.FireInitializeRow && Grid != null)
                foreach (UltraGridRow row in rows.ToArray()) Grid.RaiseInitializeRow(row, true);
            if (Grid != null) Grid.RefreshView();
        }

        /// <summary>
        /// The recursive flag is ignored here, so only this collection's rows are refreshed. In
        /// Infragistics, true also refreshes the rows of the child bands.
        /// </summary>
        public void Refresh(RefreshRow action, bool recursive)
        {
            Refresh(action);
        }

        public UltraGridRow GetRowWithListIndex(int listIndex)
        {
            if (List == null || listIndex < 0 || listIndex >= List.Count) return null;
            object item = List[listIndex];
            return rows.Find(r => Equals(Identity(r.ListObject), Identity(item)));
        }

        public UltraGridRow GetRowWithListIndex(int listIndex, bool returnNullIfNotFound)
        {
            return GetRowWithListIndex(listIndex);
        }

        public UltraGridRow GetRowAtVisibleIndex(int visibleIndex)
        {
            EnsureOrdered();
            int index = 0;
            foreach (UltraGridRow row in rows)
                if (!row.HiddenResolved && index++ == visibleIndex) return row;
            return null;
        }

        public UltraGridRow[] GetFilteredInNonGroupByRows()
        {
            EnsureOrdered();
            return rows.FindAll(r => !r.IsFilteredOut).ToArray();
        }

        public UltraGridRow[] GetFilteredOutNonGroupByRows()
        {
            EnsureOrdered();
            return rows.FindAll(r => r.IsFilteredOut).ToArray();
        }

        public UltraGridRow[] GetAllNonGroupByRows()
        {
            EnsureOrdered();
            return rows.ToArray();
        }

        /// <summary>
        /// This stub ignores rowTypes and both bands and yields only this collection's own rows,
        /// without first applying a pending sort. Infragistics walks the rows of the given types
        /// down through the descendant bands.
        /// </summary>
        public IEnumerable<UltraGridRow> GetRowEnumerator(GridRowType rowTypes, UltraGridBand band, UltraGridBand lowestLevelBand)
        {
            return rows.ToArray();
        }

        public IEnumerable<UltraGridRow> GetRowEnumerator(GridRowType rowTypes)
        {
            return rows.ToArray();
        }

        /// <summary>
        /// The recursive flag is ignored, so only these rows expand. In Infragistics, true also
        /// expands the descendant rows.
        /// </summary>
        public void ExpandAll(bool recursive)
        {
            foreach (UltraGridRow row in rows) row.Expanded = true;
        }

        public void CollapseAll(bool recursive)
        {
            foreach (UltraGridRow row in rows) row.Expanded = false;
        }

        public UltraGridRow[] All { get { return rows.ToArray(); } }

        public IEnumerator<UltraGridRow> GetEnumerator() { EnsureOrdered(); return ((IEnumerable<UltraGridRow>)rows.ToArray()).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { EnsureOrdered(); return rows.ToArray().GetEnumerator(); }

        public UltraGridRow GetItem(int index) { return rows[index]; }
        public int FilteredInNonGroupByRowCount { get { return FilteredInRowCount; } }
        public UltraGridRow FirstVisibleCardRow { get { return GetRowAtVisibleIndex(0); } }
        /// <summary>Moves a row to another place in the collection.</summary>
        public void Move(UltraGridRow row, int index)
        {
            rows.Remove(row);
            rows.Insert(Math.Max(0, Math.Min(index, rows.Count)), row);
            if (Grid != null) Grid.RefreshView();
        }
    }
}
