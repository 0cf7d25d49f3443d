// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.ItemExitingEditModeEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView
{
    public class ItemExitingEditModeEventArgs : CancelEventArgs
    {
        public ItemExitingEditModeEventArgs(UltraListViewItem item)
        {
            Item = item;
        }

        public UltraListViewItem Item { get; private set; }
        public object Value { get; set; }

        public bool ApplyChanges { get; set; } = true;
        /// <summary>
        /// A fresh editor here, unlike Infragistics, which gives the item's editor.
        /// </summary>
        public EmbeddableEditorBase Editor { get; set; } = new EmbeddableEditorBase();
    }
}
