// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView
{
    public class ItemSelectionChangedEventArgs : EventArgs
    {
        public ItemSelectionChangedEventArgs(UltraListViewSelectedItemsCollection selectedItems)
        {
            SelectedItems = selectedItems;
        }

        public UltraListViewSelectedItemsCollection SelectedItems { get; private set; }
    }
}
