// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.CancelableNodeEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    public class CancelableNodeEventArgs : CancelEventArgs
    {
        public CancelableNodeEventArgs(UltraTreeNode treeNode)
        {
            TreeNode = treeNode;
        }

        public UltraTreeNode TreeNode { get; private set; }
    }
}
