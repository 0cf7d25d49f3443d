// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Drawing;

namespace TXTextControl
{
    /// <summary>The colours a control or bar is drawn in: its desktop around the pages, shadows, back and fore colours.</summary>
    public class DisplayColors
    {
        public Color DesktopColor { get; set; } = SystemColors.AppWorkspace;

        public Color LightShadowColor { get; set; } = SystemColors.ControlLight;

        public Color BackColor { get; set; } = SystemColors.Control;

        public Color ForeColor { get; set; } = SystemColors.ControlText;
    }
}
