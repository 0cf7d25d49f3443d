// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);
}
