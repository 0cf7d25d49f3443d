// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.SummaryDisplayAreas): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    [System.Flags]
    public enum SummaryDisplayAreas
    {
        Bottom = 1,
        BottomFixed = 2,
        GroupByRowsFooter = 4,
        InGroupByRows = 8,
        None = 0,
        TopFixed = 32,
        Default = 64,
    }
}
