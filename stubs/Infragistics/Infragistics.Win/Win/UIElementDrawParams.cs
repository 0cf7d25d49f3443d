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
    }
}
