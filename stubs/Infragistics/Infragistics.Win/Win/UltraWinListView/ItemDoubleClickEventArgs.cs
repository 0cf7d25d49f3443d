// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.ItemDoubleClickEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView
{
    public class ItemDoubleClickEventArgs : ItemEventArgs
    {
        public ItemDoubleClickEventArgs(UltraListViewItem item) : base(item) { }
    }
}
