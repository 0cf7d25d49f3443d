// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.ColumnAutoSizeMode): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum ColumnAutoSizeMode
    {
        None,
        AllNodes,
        AllNodesWithDescendants,
        DataAndHeader,
        VisibleNodes,
    }
}
