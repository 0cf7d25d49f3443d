// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.ItemCheckStateChangingEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView
{
    public class ItemCheckStateChangingEventArgs : CancelEventArgs
    {
        public ItemCheckStateChangingEventArgs(UltraListViewItem item, CheckState newValue)
        {
            Item = item;
            NewValue = newValue;
        }

        public UltraListViewItem Item { get; private set; }
        public CheckState NewValue { get; private set; }
    }
}
