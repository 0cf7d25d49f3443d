// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FilterOperatorLocation): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum FilterOperatorLocation
    {
        Default,
        Hidden,
        WithOperand,
        WithOperatorInDropDown,
    }
}
