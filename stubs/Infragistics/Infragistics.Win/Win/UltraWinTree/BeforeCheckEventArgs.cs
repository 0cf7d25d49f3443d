// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.BeforeCheckEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    public class BeforeCheckEventArgs : CancelEventArgs
    {
        public BeforeCheckEventArgs(UltraTreeNode treeNode, CheckState currentValue, CheckState newValue)
        {
            TreeNode = treeNode;
            CurrentValue = currentValue;
            NewValue = newValue;
        }

        public UltraTreeNode TreeNode { get; private set; }
        public CheckState CurrentValue { get; private set; }
        public CheckState NewValue { get; set; }
    }
}
