// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.UltraListViewSubItem): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView
{
    /// <summary>An item's value in a sub-item column.</summary>
    public class UltraListViewSubItem
    {
        private object value;

        public UltraListViewSubItem() { }

        public UltraListViewSubItem(object value, Appearance appearance)
        {
            this.value = value;
            if (appearance != null) Appearance = appearance;
        }

        internal UltraListViewItem Item;
        internal UltraListViewSubItemColumn Column;

        public object Value
        {
            get { return value; }
            set { this.value = value; if (Item != null) Item.Refresh(); }
        }

        public string Text { get { return value == null ? string.Empty : value.ToString(); } }
        public Appearance Appearance { get; set; } = new Appearance();
        public object Tag { get; set; }
    }
}
