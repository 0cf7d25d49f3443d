// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>A group of a bar: a header, and under it its items or its container's controls.</summary>
    public class UltraExplorerBarGroup : KeyedSubObjectBase
    {
        private string text;
        private bool visible = true, expanded = true, enabled = true;
        private UltraExplorerBarContainerControl container;

        public UltraExplorerBarGroup()
        {
            Items = new UltraExplorerBarItemsCollection(this);
        }

        public UltraExplorerBarGroup(string key) : this()
        {
            Key = key;
        }

        public UltraExplorerBar ExplorerBar { get; internal set; }
        public UltraExplorerBarItemsCollection Items { get; private set; }
        public ItemSettings ItemSettings { get; } = new ItemSettings();
        public GroupSettings Settings { get; } = new GroupSettings();
        public string ToolTipText { get; set; }
        public int Index { get { return ExplorerBar == null ? -1 : ExplorerBar.Groups.IndexOf(this); } }
        public string Text { get { return text ?? Key; } set { text = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }

        /// <summary>The panel of the group's own controls (made when first asked for).</summary>
        public UltraExplorerBarContainerControl Container
        {
            get { return container ?? (container = new UltraExplorerBarContainerControl()); }
            set { container = value; Changed(); }
        }

        internal bool HasContainer { get { return container != null; } }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                expanded = value;
                Changed();
                if (ExplorerBar != null) ExplorerBar.RaiseExpansion(this);
            }
        }

        public bool Active
        {
            get { return ExplorerBar != null && ExplorerBar.ActiveGroup == this; }
            set { if (value && ExplorerBar != null) ExplorerBar.ActiveGroup = this; }
        }

        public bool Selected
        {
            get { return ExplorerBar != null && ExplorerBar.SelectedGroup == this; }
            set { if (value && ExplorerBar != null) ExplorerBar.SelectedGroup = this; }
        }

        private void Changed()
        {
            if (ExplorerBar != null) ExplorerBar.Rebuild();
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
