// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.ItemSelectionChangingEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView
{
    public class ItemSelectionChangingEventArgs : CancelEventArgs
    {
        public ItemSelectionChangingEventArgs(UltraListViewSelectedItemsCollection selectedItems)
        {
            SelectedItems = selectedItems;
        }

        public UltraListViewSelectedItemsCollection SelectedItems { get; private set; }
    }
}
