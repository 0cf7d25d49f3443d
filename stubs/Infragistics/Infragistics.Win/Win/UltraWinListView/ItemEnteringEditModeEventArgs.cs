// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.ItemEnteringEditModeEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView
{
    public class ItemEnteringEditModeEventArgs : CancelEventArgs
    {
        public ItemEnteringEditModeEventArgs(UltraListViewItem item)
        {
            Item = item;
        }

        public UltraListViewItem Item { get; private set; }
    }
}
