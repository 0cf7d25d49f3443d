using Infragistics.Win;

namespace ZvitClientInterface
{
    /// <summary>
    /// Draw filter of the client's tab controls: the tabs are drawn without the dotted focus frame.
    /// </summary>
    public class TabDrawFilter : IUIElementDrawFilter
    {
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            return DrawPhase.BeforeDrawFocus;
        }

        /// <summary>True for the focus phase, so that the frame is not drawn.</summary>
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            return drawPhase == DrawPhase.BeforeDrawFocus;
        }
    }
}
