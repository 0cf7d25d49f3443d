// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum UltraExplorerBarStyle
    {
        Default,
        OutlookNavigationPane,
        OutlookNavigator,
        VisualStudio2005Toolbox,
        ExplorerBar,
        Listbar,
        Toolbox,
    }
}
