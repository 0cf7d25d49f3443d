// Stand-in for the Infragistics control suite (Infragistics.Win.DrawUtility): only the members the project calls.
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>Drawing helpers.</summary>
    public static class DrawUtility
    {
        /// <summary>Whether the controls' texts are drawn through GDI+ (Graphics.DrawString) rather than GDI (TextRenderer).</summary>
        public static bool UseGDIPlusTextRendering { get; set; } = true;

        /// <summary>The size of the text drawn in the font on the graphics.</summary>
        public static SizeF MeasureString(Graphics graphics, string text, Font font)
        {
            return graphics.MeasureString(text, font);
        }
    }
}
