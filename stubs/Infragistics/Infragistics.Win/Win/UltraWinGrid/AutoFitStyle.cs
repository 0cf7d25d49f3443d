// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.AutoFitStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum AutoFitStyle
    {
        None,
        ExtendLastColumn,
        ResizeAllColumns,
    }
}
