// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.GridRowType): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum GridRowType
    {
        DataRow,
        GroupByRow,
    }
}
