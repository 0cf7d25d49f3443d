// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
namespace TXTextControl
{
    public class TableCell
    {
        private string _text = "";

        internal TableCell(Table table) { Table = table; }

        internal Table Table { get; set; }

        public string Text
        {
            get { return _text; }
            set { _text = (value ?? "").Replace('\t', ' ').Replace('\n', ' ').Replace('\r', ' '); Table.Show(); }
        }

        /// <summary>The text as the control shows it, taken without showing it again.</summary>
        internal void Shown(string text) { _text = text; }

        public int Row { get { return Table.RowOf(this); } }

        public int Column { get { return Table.ColumnOf(this); } }

        public int Start { get { return Table.StartOf(this); } }

        public int Length { get { return _text.Length; } }

        /// <summary>Selects the cell's text.</summary>
        public void Select() { Table.Owner.Control.Select(Start - 1, Length); }

        public int Width { get; set; } = 1440;

        public TableCellFormat CellFormat { get; set; } = new TableCellFormat();
    }
}
