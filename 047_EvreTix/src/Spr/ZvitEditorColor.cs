using System.Drawing;
using Infragistics.Win;

namespace EvreTix.Spr
{
    /// <summary>
    /// How the partner card shows an editor it has locked: the back colour, and a draw filter that writes the
    /// locked editor's text in the grey of disabled text.
    /// </summary>
    public static class ZvitEditorColor
    {
        public static readonly Color DISABLED = Color.FromArgb(240, 240, 240);

        public class DrawFilter : IUIElementDrawFilter
        {
            public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
            {
                return DrawPhase.BeforeDrawForeground;
            }

            public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
            {
                drawParams.AppearanceData.ForeColor = SystemColors.GrayText;
                return false;
            }
        }
    }
}
