// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.SortIndicator): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum SortIndicator
    {
        None,
        Ascending,
        Descending,
    }
}
