// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Windows.Forms;

namespace TXTextControl
{
    /// <summary>A bar that the control is joined to; it is shown as an empty panel.</summary>
    public class RulerBar : Panel
    {
        public DisplayColors DisplayColors { get; } = new DisplayColors();

        public RulerBarAlignment Alignment { get; set; }
    }
}
