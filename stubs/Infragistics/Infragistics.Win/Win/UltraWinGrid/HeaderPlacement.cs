// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.HeaderPlacement): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum HeaderPlacement
    {
        FixedOnTop,
        OncePerGroupedRowIsland,
        OncePerRowIsland,
    }
}
