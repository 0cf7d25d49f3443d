// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ColumnAutoSizeMode
    {
        AllRowsInBand,
        None,
        SmoothSynchronous,
        VisibleRows,
    }
}
