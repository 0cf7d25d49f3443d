// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.SummaryDisplayAreas): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    [System.Flags]
    public enum SummaryDisplayAreas
    {
        Default = 0,
        Bottom = 1,
        BottomFixed = 2,
        GroupByRowsFooter = 4,
        InGroupByRows = 8,
        None = 16,
        TopFixed = 32,
    }
}
