// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
namespace TXTextControl
{
    public class TableRow
    {
        private readonly Table _table;

        internal TableRow(Table table, int row) { _table = table; Row = row; }

        /// <summary>The row's number, counting from 1.</summary>
        public int Row { get; private set; }

        /// <summary>Selects the row's text, from its first cell to the end of its last.</summary>
        public void Select()
        {
            TableCell first = _table.Cells.GetItem(Row, 1);
            if (first == null) return;
            TableCell last = first;
            for (int column = 2; _table.Cells.GetItem(Row, column) != null; column++)
                last = _table.Cells.GetItem(Row, column);
            _table.Owner.Control.Select(first.Start - 1, last.Start + last.Length - first.Start);
        }
    }
}
