// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.AllowRowSummaries): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowRowSummaries
    {
        False,
        SingleSummaryBasedOnDataType,
        True,
    }
}
