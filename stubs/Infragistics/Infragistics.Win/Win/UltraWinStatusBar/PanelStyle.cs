// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinStatusBar.PanelStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelStyle
    {
        Default,
        Progress,
        Text,
        AutoStatusText,
    }
}
