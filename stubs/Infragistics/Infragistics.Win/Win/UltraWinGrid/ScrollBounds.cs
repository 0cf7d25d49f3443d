// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ScrollBounds): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ScrollBounds
    {
        Scroll,
        ScrollToFill,
        ScrollToLastItem,
    }
}
