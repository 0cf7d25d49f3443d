// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Collections;
using System.Linq;

namespace TXTextControl
{
    public class TableCellCollection : IEnumerable
    {
        private readonly Table _table;

        internal TableCellCollection(Table table) { _table = table; }

        public int Count { get { return _table.Grid.Sum(r => r.Count); } }

        /// <summary>The cell at row and column, counting from 1, or null.</summary>
        public TableCell GetItem(int row, int column)
        {
            if (row < 1 || row > _table.Grid.Count || column < 1 || column > _table.Grid[row - 1].Count) return null;
            return _table.Grid[row - 1][column - 1];
        }

        /// <summary>The cell at the input position, or null.</summary>
        public TableCell GetItem()
        {
            int pos = _table.Owner.Control.SelectionStart + 1;
            return _table.Grid.SelectMany(r => r).FirstOrDefault(c => pos >= c.Start && pos <= c.Start + c.Length);
        }

        public IEnumerator GetEnumerator() { return _table.Grid.SelectMany(r => r).ToList().GetEnumerator(); }
    }
}
