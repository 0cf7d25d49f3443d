// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ShowExpansionIndicator): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ShowExpansionIndicator
    {
        Default,
        CheckOnDisplay,
        CheckOnExpand,
        Never,
        Always,
    }
}
