// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.NodeDoubleClickAction): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum NodeDoubleClickAction
    {
        Default,
        ToggleExpansion,
        None,
    }
}
