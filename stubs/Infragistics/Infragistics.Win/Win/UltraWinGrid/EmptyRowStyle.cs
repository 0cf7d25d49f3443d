// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.EmptyRowStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum EmptyRowStyle
    {
        AlignWithDataRows,
        ExtendFirstCell,
        ExtendRowSelector,
        HideRowSelector,
        PrefixWithEmptyCell,
    }
}
