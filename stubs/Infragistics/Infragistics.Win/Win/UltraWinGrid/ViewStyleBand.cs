// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ViewStyleBand): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ViewStyleBand
    {
        Horizontal,
        OutlookGroupBy,
    }
}
