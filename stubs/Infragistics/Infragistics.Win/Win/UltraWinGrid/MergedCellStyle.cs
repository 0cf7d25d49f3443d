// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.MergedCellStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum MergedCellStyle
    {
        Default,
        Never,
        Always,
        OnlyWhenSorted,
    }
}
