// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.DockedPosition): only the members the project calls.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition
    {
        Top,
        Bottom,
        Left,
        Right,
        Floating,
    }
}
