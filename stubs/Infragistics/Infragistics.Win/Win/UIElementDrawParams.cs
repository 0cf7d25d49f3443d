// Stand-in for the Infragistics control suite (Infragistics.Win.UIElementDrawParams): only the members the project calls.
using System;
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>The drawing settings handed to a draw filter.</summary>
    public class UIElementDrawParams
    {
        public static readonly GlyphInfo StandardRadioButtonGlyphInfo = new GlyphInfo { Name = "StandardRadioButton" };
        public static readonly GlyphInfo StandardCheckBoxGlyphInfo = new GlyphInfo { Name = "StandardCheckBox" };

        public UIElementDrawParams(Graphics graphics, UIElement element)
        {
            Graphics = graphics;
            Element = element;
            AppearanceData = new AppearanceData();
        }

        public Graphics Graphics { get; private set; }
        public UIElement Element { get; private set; }
        public AppearanceData AppearanceData;
        public DrawPhase DrawPhase { get; set; }
        public Rectangle ElementDrawingRect { get { return Element == null ? Rectangle.Empty : Element.Rect; } }

        public void DrawBackColor(Rectangle rect)
        {
            using (Brush brush = new SolidBrush(AppearanceData.BackColor))
                Graphics.FillRectangle(brush, rect);
        }

        public Font Font { get { return Element != null && Element.Control != null ? Element.Control.Font : System.Windows.Forms.Control.DefaultFont; } }
        public UIElement ControlElement { get { return Element == null ? null : Element.ControlElement; } }
        /// <summary>
        /// The vertical flag is ignored, and wrap only takes effect on the GDI path, unlike
        /// Infragistics, which honours both.
        /// </summary>
        public void DrawString(Rectangle rect, string text, bool vertical, bool wrap)
        {
            Color color = AppearanceData.ForeColor.IsEmpty ? SystemColors.ControlText : AppearanceData.ForeColor;
            if (!DrawUtility.UseGDIPlusTextRendering)
            {
                System.Windows.Forms.TextRenderer.DrawText(Graphics, text, Font, rect, color,
                    wrap ? System.Windows.Forms.TextFormatFlags.WordBreak : System.Windows.Forms.TextFormatFlags.Default);
                return;
            }
            using (Brush brush = new SolidBrush(color))
                Graphics.DrawString(text, Font, brush, rect);
        }
        public void DrawBorders()
        {
            DrawBorders(UIElementBorderStyle.Solid, System.Windows.Forms.Border3DSide.All);
        }
        /// <summary>
        /// The style argument is ignored here, so every chosen side is a one-pixel solid line,
        /// unlike Infragistics, which draws the requested border style.
        /// </summary>
        public void DrawBorders(UIElementBorderStyle style, System.Windows.Forms.Border3DSide sides)
        {
            using (Pen pen = new Pen(AppearanceData.BorderColor.IsEmpty ? SystemColors.ControlDark : AppearanceData.BorderColor))
            {
                Rectangle r = ElementDrawingRect;
                if ((sides & System.Windows.Forms.Border3DSide.Top) != 0) Graphics.DrawLine(pen, r.Left, r.Top, r.Right - 1, r.Top);
                if ((sides & System.Windows.Forms.Border3DSide.Bottom) != 0) Graphics.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                if ((sides & System.Windows.Forms.Border3DSide.Left) != 0) Graphics.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom - 1);
                if ((sides & System.Windows.Forms.Border3DSide.Right) != 0) Graphics.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
            }
        }
        public void DrawFocusRectangle()
        {
            System.Windows.Forms.ControlPaint.DrawFocusRectangle(Graphics, ElementDrawingRect);
        }
    }
}
