// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Collections;
using System.Linq;

namespace TXTextControl
{
    public class TableRowCollection : IEnumerable
    {
        private readonly Table _table;

        internal TableRowCollection(Table table) { _table = table; }

        public int Count { get { return _table.Grid.Count; } }

        public TableRow GetItem(int row) { return row >= 1 && row <= Count ? new TableRow(_table, row) : null; }

        /// <summary>The row at the input position, or null.</summary>
        public TableRow GetItem()
        {
            TableCell c = _table.Cells.GetItem();
            return c == null ? null : new TableRow(_table, c.Row);
        }

        /// <summary>Adds count empty rows before or after the row at the input position.</summary>
        public bool Add(TableAddPosition position, int count)
        {
            TableCell c = _table.Cells.GetItem();
            int at = c == null ? Count : position == TableAddPosition.After ? c.Row : c.Row - 1;
            for (int i = 0; i < count; i++) _table.Grid.Insert(at, _table.NewRow(_table.ColumnCount));
            _table.Show();
            return true;
        }

        public bool CanAdd { get { return _table.Cells.GetItem() != null; } }

        public bool CanRemove { get { return Count > 1 && _table.Cells.GetItem() != null; } }

        /// <summary>Removes the row at the input position.</summary>
        public bool Remove()
        {
            TableCell c = _table.Cells.GetItem();
            if (c == null || Count < 2) return false;
            _table.Grid.RemoveAt(c.Row - 1);
            _table.Show();
            return true;
        }

        public IEnumerator GetEnumerator() { return Enumerable.Range(1, Count).Select(i => new TableRow(_table, i)).ToList().GetEnumerator(); }
    }
}
