// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinStatusBar.PanelSizingMode): only the members the project calls.
namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode
    {
        Default,
        Spring,
        Fixed,
        Adjustable,
        Automatic,
    }
}
