// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
using System.Drawing;

namespace ScintillaNet
{
    /// <summary>A style of the editor's text; the text box shows one font, the default style's.</summary>
    public class Style
    {
        public Color BackColor { get; set; } = SystemColors.Window;

        public Color ForeColor { get; set; } = SystemColors.WindowText;

        public string FontName { get; set; } = "Courier New";
    }
}
