// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Windows.Forms;

namespace TXTextControl
{
    /// <summary>A bar that the control is joined to; it is shown as an empty panel.</summary>
    public class StatusBar : Panel
    {
        public DisplayColors DisplayColors { get; } = new DisplayColors();

        public string PageText { get; set; } = "Page";

        public string LineText { get; set; } = "Line";

        public string ColumnText { get; set; } = "Column";

        public string SectionText { get; set; } = "Section";
    }
}
