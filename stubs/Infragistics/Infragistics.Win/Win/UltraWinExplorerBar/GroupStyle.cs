// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.GroupStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum GroupStyle
    {
        Default,
        ControlContainer,
        ExplorerBarView,
        Flat,
        ListView,
        OutlookView,
        SmallImages,
        Standard,
    }
}
