// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.SummaryType): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum SummaryType
    {
        Sum,
        Average,
        Count,
        Custom,
        Formula,
        Maximum,
        Minimum,
    }
}
