// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.GroupExpandedEventHandler): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public delegate void GroupExpandedEventHandler(object sender, GroupEventArgs e);
}
