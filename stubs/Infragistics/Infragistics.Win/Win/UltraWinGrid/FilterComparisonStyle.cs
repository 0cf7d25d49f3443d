// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FilterComparisonStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum FilterComparisonStyle
    {
        CaseSensitive,
        CaseInsensitive,
        Combo,
    }
}
