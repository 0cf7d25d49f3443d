// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.ShowExpansionIndicator): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum ShowExpansionIndicator
    {
        Default,
        CheckOnExpand,
        Always,
        Never,
    }
}
