// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FilterOperatorDropDownItems): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    [System.Flags]
    public enum FilterOperatorDropDownItems
    {
        All = 1,
        Comparison = 2,
        Equals = 4,
        NotEquals = 8,
    }
}
