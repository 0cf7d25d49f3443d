// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView
{
    public class ItemCheckStateChangedEventArgs : ItemEventArgs
    {
        public ItemCheckStateChangedEventArgs(UltraListViewItem item) : base(item) { }
    }
}
