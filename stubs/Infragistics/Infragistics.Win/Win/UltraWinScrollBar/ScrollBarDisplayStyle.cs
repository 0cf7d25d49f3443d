// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinScrollBar
{
    public enum ScrollBarDisplayStyle
    {
        Default,
        Never,
        Always,
    }
}
