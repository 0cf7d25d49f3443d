// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.NodeEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(UltraTreeNode treeNode)
        {
            TreeNode = treeNode;
        }

        public UltraTreeNode TreeNode { get; private set; }
    }
}
