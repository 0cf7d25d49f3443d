// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.ItemActivatedEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView
{
    public class ItemActivatedEventArgs : ItemEventArgs
    {
        public ItemActivatedEventArgs(UltraListViewItem item) : base(item) { }
    }
}
