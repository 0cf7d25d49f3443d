// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum UltraExplorerBarViewStyle
    {
        ImagesOnlyView,
        Office2000,
        Office2003,
        Office2007,
        OutlookNavigationPane,
        UltraFlat,
        VisualStudio2005,
    }
}
