using System.Drawing;
using Infragistics.Win;

namespace ZvitClientInterface
{
    /// <summary>
    /// Draw filter of the client's toolbars: the background is filled with the colour given, which the
    /// callers pick to match the page (white, the control colour or the subsystem's colour).
    /// </summary>
    public class ColorToolbarDrawFilter : IUIElementDrawFilter
    {
        private readonly Color _BackColor;

        public ColorToolbarDrawFilter(Color backColor)
        {
            _BackColor = backColor;
        }

        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            return DrawPhase.BeforeDrawBackColor;
        }

        /// <summary>Fills the element with the colour and tells the toolbar that its background is drawn.</summary>
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            using (SolidBrush brush = new SolidBrush(_BackColor))
                drawParams.Graphics.FillRectangle(brush, drawParams.ElementDrawingRect);
            return true;
        }
    }
}
