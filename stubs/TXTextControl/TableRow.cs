// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
namespace TXTextControl
{
    public class TableRow
    {
        private readonly Table _table;

        internal TableRow(Table table, int row) { _table = table; Row = row; }

        /// <summary>The row's number, counting from 1.</summary>
        public int Row { get; private set; }
    }
}
