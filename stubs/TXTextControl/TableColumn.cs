// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
namespace TXTextControl
{
    public class TableColumn
    {
        private readonly Table _table;

        internal TableColumn(Table table, int column) { _table = table; Column = column; }

        /// <summary>The column's number, counting from 1.</summary>
        public int Column { get; private set; }

        public int Width
        {
            get { TableCell c = _table.Cells.GetItem(1, Column); return c == null ? 0 : c.Width; }
            set { foreach (var row in _table.Grid) if (Column <= row.Count) row[Column - 1].Width = value; }
        }

        /// <summary>The distance of the column's left edge from the table's, in twips.</summary>
        public int Position
        {
            get
            {
                int pos = 0;
                for (int c = 1; c < Column; c++) pos += new TableColumn(_table, c).Width;
                return pos;
            }
            set
            {
                // The left edge moves by widening or narrowing the column before it; the first column's edge is the table's.
                if (Column > 1)
                {
                    TableColumn before = new TableColumn(_table, Column - 1);
                    before.Width = System.Math.Max(0, before.Width + value - Position);
                }
            }
        }

        public TableCellFormat CellFormat
        {
            get { TableCell c = _table.Cells.GetItem(1, Column); return c == null ? new TableCellFormat() : c.CellFormat; }
            set { foreach (var row in _table.Grid) if (Column <= row.Count) row[Column - 1].CellFormat = value; }
        }
    }
}
