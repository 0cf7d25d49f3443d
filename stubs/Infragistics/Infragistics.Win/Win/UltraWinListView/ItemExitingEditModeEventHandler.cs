// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.ItemExitingEditModeEventHandler): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView
{
    public delegate void ItemExitingEditModeEventHandler(object sender, ItemExitingEditModeEventArgs e);
}
