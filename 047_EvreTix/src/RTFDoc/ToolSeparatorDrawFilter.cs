/*
 * An Infragistics draw filter that draws a one-pixel horizontal line along the top edge of the
 * text of the tool keyed "addpr". The line uses the colour passed to the constructor.
 * GetPhasesToFilter requests only the after-draw phase, and only for text elements. DrawElement
 * then ignores every other tool.
 */
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System.Drawing;

namespace EvreTix.RTFDoc
{
    public class ToolSeparatorDrawFilter : IUIElementDrawFilter
    {
        private Color toolSeparatorColor = Color.Empty;

        public ToolSeparatorDrawFilter(Color toolSeparatorColor)
        {
            this.toolSeparatorColor = toolSeparatorColor;
        }
        #region IUIElementDrawFilter Members

        DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            if (drawParams.Element is Infragistics.Win.TextUIElement)
                return DrawPhase.AfterDrawElement;

            return DrawPhase.None;
        }

        bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            ToolBase tool = drawParams.Element.GetContext(typeof(ToolBase)) as ToolBase;
           
            // Returning false here leaves the drawing of every other tool unchanged.
            if ((tool == null) || tool.Key != "addpr")
                return false;
    
            Rectangle rect2 = drawParams.Element.Rect;

            Point point3 = Point.Empty;
            Point point4 = Point.Empty;

            // A new pen is made and disposed for each line drawn.
            using (Pen pen = new System.Drawing.Pen(toolSeparatorColor))
            {
                point3.X = rect2.Left;
                point3.Y = rect2.Top;
                // The minus one keeps the end point inside the rectangle. For Left 10 and Width
                // 50, the line runs from X 10 to X 59.
                point4.X = (point3.X + rect2.Width) - 1;
                point4.Y = point3.Y;

                drawParams.Graphics.DrawLine(pen, point3, point4);
            }

            return true;
        }
        #endregion
    }
}
