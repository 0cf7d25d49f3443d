// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>An item of a group: a link the user clicks or checks.</summary>
    public class UltraExplorerBarItem : KeyedSubObjectBase
    {
        private string text;
        private bool isChecked;

        public UltraExplorerBarItem()
        {
            SharedProps = new ItemSharedProps { Item = this };
        }

        public UltraExplorerBarItem(string key) : this()
        {
            Key = key;
        }

        public UltraExplorerBarGroup Group { get; internal set; }
        public ItemSharedProps SharedProps { get; private set; }
        public ItemSettings Settings { get; } = new ItemSettings();
        public Appearance Appearance { get; set; } = new Appearance();
        public string ToolTipText { get; set; }
        public int Index { get { return Group == null ? -1 : Group.Items.IndexOf(this); } }
        public bool Visible { get { return SharedProps.Visible; } set { SharedProps.Visible = value; } }
        public bool Enabled { get { return SharedProps.Enabled; } set { SharedProps.Enabled = value; } }
        public string Text { get { return text ?? Key; } set { text = value; Changed(); } }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Changed();
                UltraExplorerBar bar = Group == null ? null : Group.ExplorerBar;
                if (bar != null) bar.RaiseItemCheckStateChanged(this);
            }
        }

        public CheckState CheckState
        {
            get { return isChecked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value == CheckState.Checked; }
        }

        public bool Active
        {
            get { return Group != null && Group.ExplorerBar != null && Group.ExplorerBar.ActiveItem == this; }
            set { if (value && Group != null && Group.ExplorerBar != null) Group.ExplorerBar.ActiveItem = this; }
        }

        internal void Changed()
        {
            if (Group != null && Group.ExplorerBar != null) Group.ExplorerBar.Rebuild();
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
