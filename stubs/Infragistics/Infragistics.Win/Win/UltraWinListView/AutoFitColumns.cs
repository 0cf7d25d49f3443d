// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.AutoFitColumns): only the members the project calls.
namespace Infragistics.Win.UltraWinListView
{
    public enum AutoFitColumns
    {
        None,
        ResizeAllColumns,
    }
}
