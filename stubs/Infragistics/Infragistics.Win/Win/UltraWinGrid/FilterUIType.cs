// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FilterUIType): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum FilterUIType
    {
        Default,
        FilterRow,
    }
}
