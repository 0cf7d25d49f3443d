using Infragistics.Win;

namespace EvreTix.Doc.DocProps
{
    /// <summary>
    /// The draw filter of the properties tab's list of appendixes (UCPropsTab.CustomTabs): no phase is filtered, the list draws
    /// itself.
    /// </summary>
    public class AppendixViewDrawFilter : IUIElementDrawFilter
    {
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            return DrawPhase.None;
        }

        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            return false;
        }
    }
}
