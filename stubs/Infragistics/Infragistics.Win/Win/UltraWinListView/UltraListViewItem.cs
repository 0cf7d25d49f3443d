// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.UltraListViewItem): only the members the project calls.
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
    /// <summary>An item of a list view: its key, value, sub-items, check state and look.</summary>
    public class UltraListViewItem : UltraListViewItemBase
    {
        private object value;
        private CheckState checkState;
        private bool visible = true;
        private Appearance appearance;
        internal readonly ListViewItem View = new ListViewItem();

        public UltraListViewItem()
        {
            View.Tag = this;
            SubItems = new UltraListViewSubItemsCollection(this);
        }

        public UltraListViewItem(string key, object[] subItemValues, Appearance appearance) : this()
        {
            Key = key;
            this.value = key;
            if (subItemValues != null)
                foreach (object subItemValue in subItemValues)
                {
                    // the sub items themselves (an UltraListViewSubItem[]) or their values
                    UltraListViewSubItem subItem = subItemValue as UltraListViewSubItem ?? new UltraListViewSubItem(subItemValue, null);
                    subItem.Item = this;
                    SubItems.Initial.Add(subItem);
                }
            if (appearance != null) Appearance = appearance;
            Refresh();
        }

        public UltraListViewItem(object value) : this(value, null) { }

        public UltraListViewItem(object value, object[] subItemValues) : this(value == null ? null : value.ToString(), subItemValues, null)
        {
            this.value = value;
            Refresh();
        }

        public UltraListView Control { get; internal set; }
        public UltraListViewSubItemsCollection SubItems { get; private set; }
        public object DataKey { get; set; }
        public Appearance ActiveAppearance { get; set; }
        public Appearance SelectedAppearance { get; set; }
        public string ToolTipText { get { return View.ToolTipText; } set { View.ToolTipText = value; } }
        public int Index { get { return Control == null ? -1 : Control.Items.IndexOf(this); } }
        public bool IsActive { get { return Control != null && Control.ActiveItem == this; } }
        public Size ItemSizeResolved { get { return View.Bounds.Size; } }

        /// <summary>The item's value, shown as its text.</summary>
        public object Value
        {
            get { return value; }
            set { this.value = value; Refresh(); }
        }

        public string Text { get { return value == null ? string.Empty : value.ToString(); } }

        public override Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set
            {
                appearance = value;
                if (value != null) value.Changed += delegate { Refresh(); };
                Refresh();
            }
        }

        public CheckState CheckState
        {
            get { return checkState; }
            set
            {
                if (checkState == value) return;
                if (Control != null && !Control.RaiseCheckStateChanging(this, value)) return;
                checkState = value;
                if (Control != null) Control.SetViewChecked(this, value == CheckState.Checked);
                if (Control != null) Control.RaiseCheckStateChanged(this);
            }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (Control != null) Control.RebuildItems(); }
        }

        public bool Selected
        {
            get { return View.Selected; }
            set { View.Selected = value; }
        }

        public override void Activate()
        {
            if (Control != null) Control.ActiveItem = this;
        }

        public void BringIntoView()
        {
            if (View.ListView != null) View.EnsureVisible();
        }

        internal void Refresh()
        {
            View.Text = Text;
            if (appearance != null)
            {
                if (!appearance.ForeColor.IsEmpty) View.ForeColor = appearance.ForeColor;
                if (!appearance.BackColor.IsEmpty) View.BackColor = appearance.BackColor;
                if (appearance.FontData.ShouldApply) View.Font = appearance.FontData.CreateFont(Control != null ? Control.Font : System.Windows.Forms.Control.DefaultFont);
                if (appearance.Image is Image && Control != null) View.ImageKey = Control.ImageKeyFor((Image)appearance.Image);
            }
            if (Control == null) return;
            while (View.SubItems.Count > 1) View.SubItems.RemoveAt(1);
            foreach (UltraListViewSubItemColumn column in Control.SubItemColumns)
                View.SubItems.Add(SubItems[column.Key].Text);
        }

        public override string ToString()
        {
            return Text;
        }

        public override bool IsSelected { get { return View.Selected; } }
        public bool Enabled { get; set; } = true;
        /// <summary>
        /// True here whenever the host allows label editing and this item has focus, whether or not
        /// an edit is under way; Infragistics reports an edit actually in progress.
        /// </summary>
        public bool IsInEditMode { get { return View.ListView != null && View.ListView.LabelEdit && View.Focused; } }
    }
}
