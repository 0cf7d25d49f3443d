using System.Drawing;
using Infragistics.Win;

namespace APMonitor
{
    /// <summary>
    /// Draws the tabs of the organisations in their own back colour (their appearance's), full width or, with close
    /// buttons, leaving the button's square at the tab's right free.
    /// </summary>
    public class ColorTabDrawFilter : IUIElementDrawFilter
    {
        public bool HasCloseButtons { get; set; }

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            return DrawPhase.BeforeDrawBackColor;
        }

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            Color back = drawParams.AppearanceData.BackColor;
            if (back.IsEmpty || drawParams.Graphics == null)
                return false;
            Rectangle rect = drawParams.ElementDrawingRect;
            if (HasCloseButtons)
                rect.Width -= rect.Height;
            using (Brush brush = new SolidBrush(back))
                drawParams.Graphics.FillRectangle(brush, rect);
            return true;
        }
    }
}
