// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpansionMode): only the members the project calls.
namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum NavigationPaneExpansionMode
    {
        OnSizeChanged,
        SingleExpandedGroup,
    }
}
