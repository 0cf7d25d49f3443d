// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.GroupBySummaryDisplayStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum GroupBySummaryDisplayStyle
    {
        SummaryCells,
        SummaryCellsAlwaysBelowDescription,
    }
}
