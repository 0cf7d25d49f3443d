using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

namespace EvreTix.Spr
{
    /// <summary>
    /// Gives a classifier's tree the look every classifier shares (one node selected at a time,
    /// no label editing, a double click does not expand) and tells whether
    /// a node lies on the last level, the only one a user may pick.
    /// </summary>
    internal class TreeController
    {
        private readonly UltraTree _tree;

        public TreeController(UltraTree tree)
        {
            _tree = tree;
        }

        public void SetTypicalOverride()
        {
            _tree.Override.SelectionType = SelectType.Single;
            _tree.Override.LabelEdit = DefaultableBoolean.False;
            _tree.Override.NodeDoubleClickAction = NodeDoubleClickAction.None;
        }

        public bool IsLastLevel(UltraTreeNode node)
        {
            return node != null && !node.HasNodes;
        }
    }
}
