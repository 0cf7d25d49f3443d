// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum NodeLayoutLabelPosition
    {
        Default,
        Left,
        None,
    }
}
