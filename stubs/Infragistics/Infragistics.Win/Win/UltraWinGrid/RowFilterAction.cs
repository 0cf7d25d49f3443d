// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowFilterAction): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum RowFilterAction
    {
        HideFilteredOutRows,
        DisableFilteredOutRows,
    }
}
