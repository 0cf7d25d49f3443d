// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.FilterLogicalOperator): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum FilterLogicalOperator
    {
        And,
        Or,
    }
}
