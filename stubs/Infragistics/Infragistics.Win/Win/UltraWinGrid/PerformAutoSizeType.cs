// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.PerformAutoSizeType): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum PerformAutoSizeType
    {
        VisibleRows,
        AllRowsInBand,
        None,
    }
}
