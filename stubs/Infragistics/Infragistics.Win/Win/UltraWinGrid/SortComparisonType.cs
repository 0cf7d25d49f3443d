// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.SortComparisonType): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum SortComparisonType
    {
        CaseSensitive,
    }
}
