// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.ItemExitedEditModeEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView
{
    public class ItemExitedEditModeEventArgs : ItemEventArgs
    {
        public ItemExitedEditModeEventArgs(UltraListViewItem item) : base(item) { }
    }
}
