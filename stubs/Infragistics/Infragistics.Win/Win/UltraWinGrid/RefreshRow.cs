// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RefreshRow): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum RefreshRow
    {
        FireInitializeRow,
        RefreshDisplay,
        ReloadData,
    }
}
