// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Drawing;

namespace TXTextControl
{
    /// <summary>The borders and colour of table cells, in twips.</summary>
    public class TableCellFormat
    {
        public int LeftBorderWidth { get; set; }

        public int TopBorderWidth { get; set; }

        public int RightBorderWidth { get; set; }

        public int BottomBorderWidth { get; set; }

        public Color BackColor { get; set; } = Color.Empty;
    }
}
