// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.UltraTreeAction): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum UltraTreeAction
    {
        FirstNode,
        LastNode,
        NextNode,
        PrevNode,
        ExpandNode,
        CollapseNode,
    }
}
