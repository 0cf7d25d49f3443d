// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum FilterOperatorDefaultValue
    {
        Default,
        Contains,
        Equals,
        Like,
        NotEquals,
        StartsWith,
    }
}
