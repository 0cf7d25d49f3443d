// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.NodePosition): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum NodePosition
    {
        First,
        Last,
        Next,
        Previous,
    }
}
