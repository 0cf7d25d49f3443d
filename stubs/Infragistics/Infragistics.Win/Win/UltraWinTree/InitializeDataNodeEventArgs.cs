// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.InitializeDataNodeEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    public class InitializeDataNodeEventArgs : EventArgs
    {
        public InitializeDataNodeEventArgs(UltraTreeNode node, bool reinitialize)
        {
            Node = node;
            Reinitialize = reinitialize;
        }

        public UltraTreeNode Node { get; private set; }
        public bool Reinitialize { get; private set; }
    }
}
