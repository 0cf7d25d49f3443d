// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Collections;
using System.Linq;

namespace TXTextControl
{
    public class TableColumnCollection : IEnumerable
    {
        private readonly Table _table;

        internal TableColumnCollection(Table table) { _table = table; }

        public int Count { get { return _table.ColumnCount; } }

        public bool CanAdd { get { return _table.Cells.GetItem() != null; } }

        public bool CanRemove { get { return Count > 1 && _table.Cells.GetItem() != null; } }

        public TableColumn GetItem(int column) { return column >= 1 && column <= Count ? new TableColumn(_table, column) : null; }

        /// <summary>The column at the input position, or null.</summary>
        public TableColumn GetItem()
        {
            TableCell c = _table.Cells.GetItem();
            return c == null ? null : new TableColumn(_table, c.Column);
        }

        /// <summary>Adds a column before or after the one at the input position.</summary>
        public bool Add(TableAddPosition position)
        {
            TableCell c = _table.Cells.GetItem();
            if (c == null) return false;
            int at = position == TableAddPosition.After ? c.Column : c.Column - 1;
            foreach (var row in _table.Grid) row.Insert(at, new TableCell(_table));
            _table.Show();
            return true;
        }

        /// <summary>Removes the column at the input position.</summary>
        public bool Remove()
        {
            TableCell c = _table.Cells.GetItem();
            if (c == null || Count < 2) return false;
            int at = c.Column - 1;
            foreach (var row in _table.Grid) row.RemoveAt(at);
            _table.Show();
            return true;
        }

        public IEnumerator GetEnumerator() { return Enumerable.Range(1, Count).Select(i => new TableColumn(_table, i)).ToList().GetEnumerator(); }
    }
}
