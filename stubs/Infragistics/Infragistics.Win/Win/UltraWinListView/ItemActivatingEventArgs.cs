// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.ItemActivatingEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView
{
    public class ItemActivatingEventArgs : CancelEventArgs
    {
        public ItemActivatingEventArgs(UltraListViewItem item)
        {
            Item = item;
        }

        public UltraListViewItem Item { get; private set; }
    }
}
