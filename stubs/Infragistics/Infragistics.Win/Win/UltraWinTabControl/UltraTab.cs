// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabControl.UltraTab): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>A tab: its caption in the header, and its page.</summary>
    public class UltraTab : KeyedSubObjectBase, ITabItem
    {
        private string text;
        private bool visible = true, enabled = true;
        private UltraTabPageControl tabPage;

        public UltraTab() { }

        /// <summary>A tab whose appearance objects are made on first use, as the parameterless one does.</summary>
        public UltraTab(bool allocateAppearances) { }

        public UltraTab(string key, string text)
        {
            Key = key;
            this.text = text;
        }

        public UltraTabControlBase TabControl { get; internal set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance ActiveAppearance { get; set; } = new Appearance();
        public Appearance SelectedAppearance { get; set; } = new Appearance();
        public Appearance ClientAreaAppearance { get; set; } = new Appearance();
        public string ToolTipText { get; set; }
        public string ForceApplyResources { get; set; }
        public DefaultableBoolean AllowClosing { get; set; }
        public TabCloseButtonVisibility CloseButtonVisibility { get; set; }
        public int FixedWidth { get; set; }
        public int Index { get { return TabControl == null ? -1 : TabControl.Tabs.IndexOf(this); } }
        /// <summary>
        /// Hidden tabs are counted here too in this stub, unlike Infragistics, where the visible
        /// index runs over shown tabs only.
        /// </summary>
        public int VisibleIndex { get { return Index; } }

        public string Text
        {
            get { return text; }
            set { text = value; if (TabControl != null) TabControl.RefreshHeader(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (TabControl != null) TabControl.RefreshHeader(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; if (TabControl != null) TabControl.RefreshHeader(); }
        }

        public UltraTabPageControl TabPage
        {
            get { return tabPage; }
            set
            {
                tabPage = value;
                if (value != null) value.Tab = this;
                if (TabControl != null) TabControl.AttachPage(this);
            }
        }

        public bool Selected
        {
            get { return TabControl != null && TabControl.SelectedTab == this; }
            set { if (value && TabControl != null) TabControl.SelectedTab = this; }
        }

        public bool Active
        {
            get { return TabControl != null && TabControl.ActiveTab == this; }
            set { if (value && TabControl != null) TabControl.ActiveTab = this; }
        }

        /// <summary>
        /// Empty in this stub, so the header never scrolls; in Infragistics this scrolls the tab
        /// headers until this tab is in view.
        /// </summary>
        public void EnsureTabInView() { }

        public override string ToString()
        {
            return text ?? Key;
        }

        public DefaultableBoolean AllowMoving { get; set; }
        public void Dispose() { if (TabControl != null) TabControl.Tabs.Remove(this); }
    }
}
