// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.ExpandAllType): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum ExpandAllType
    {
        Always,
        OnlyNodesWithChildren,
    }
}
