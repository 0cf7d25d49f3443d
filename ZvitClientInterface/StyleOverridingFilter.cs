using Infragistics.Win;

namespace ZvitClientInterface
{
    /// <summary>
    /// Draw filters that keep a control's own appearance where the application's style would
    /// paint over it.
    /// </summary>
    public static class StyleOverridingFilter
    {
        /// <summary>
        /// For a list view whose items carry their own colours (an error list drawn in red): the
        /// items are drawn with the appearance the list view gives them, so no phase is taken over.
        /// </summary>
        public class ListViewDrawFilter : IUIElementDrawFilter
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
}
