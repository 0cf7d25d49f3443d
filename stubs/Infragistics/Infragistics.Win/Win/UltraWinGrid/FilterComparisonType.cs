// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FilterComparisonType): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum FilterComparisonType
    {
        Default,
        CaseInsensitive,
        CaseSensitive,
    }
}
