// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowFilterMode): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum RowFilterMode
    {
        AllRowsInBand,
    }
}
