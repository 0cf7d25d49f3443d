// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.ActiveGroupChangedEventHandler): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public delegate void ActiveGroupChangedEventHandler(object sender, GroupEventArgs e);
}
