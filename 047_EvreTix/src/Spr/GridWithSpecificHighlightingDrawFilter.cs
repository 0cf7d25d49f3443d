using Infragistics.Win;

namespace EvreTix.Spr
{
    /// <summary>
    /// The draw filter of the partner card's extra data grid: the active row is shown by its highlight alone, with
    /// no focus rectangle drawn over its cells.
    /// </summary>
    public class GridWithSpecificHighlightingDrawFilter : IUIElementDrawFilter
    {
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            return DrawPhase.BeforeDrawFocus;
        }

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            // Returning true skips the default focus rectangle.
            return drawPhase == DrawPhase.BeforeDrawFocus;
        }
    }
}
