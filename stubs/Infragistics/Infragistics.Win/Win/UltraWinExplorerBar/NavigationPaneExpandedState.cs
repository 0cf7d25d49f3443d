// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpandedState): only the members the project calls.
namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum NavigationPaneExpandedState
    {
        Expanded,
        Reduced,
    }
}
