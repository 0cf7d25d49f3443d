// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.GroupByRowInitialExpansionState): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum GroupByRowInitialExpansionState
    {
        Expanded,
    }
}
