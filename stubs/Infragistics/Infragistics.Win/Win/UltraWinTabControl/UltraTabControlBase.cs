// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabControl.UltraTabControlBase): only the members the project calls.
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
    /// <summary>A header of tabs over the selected tab's page.</summary>
    public abstract class UltraTabControlBase : Control, ISupportInitialize
    {
        private readonly TabHeader header = new TabHeader { Dock = DockStyle.Top, Height = 24 };
        /// <summary>The tab a press on the header chose, and the one chosen before it: handed on when the press ends.</summary>
        private UltraTab pressed, pressedOver;
        private readonly UltraTabsCollection tabs;
        private UltraTab selected;
        private bool refreshing;
        private UltraTabSharedControlsPage sharedControlsPage;
        private readonly List<Control> sharedControls = new List<Control>();

        protected UltraTabControlBase()
        {
            tabs = new UltraTabsCollection(this);
            Controls.Add(header);
            Size = new Size(300, 200);
            header.Selecting += OnHeaderSelecting;
            header.SelectedIndexChanged += delegate
            {
                if (refreshing || header.SelectedTab == null) return;
                // Mono's header chooses a tab as it is pressed, before the click; the views' click handlers tell a click on
                // the tab chosen before from one on another tab, so the press's tab is chosen after its click
                if (header.Pressing) { pressed = (UltraTab)header.SelectedTab.Tag; pressedOver = selected; return; }
                SelectedTab = (UltraTab)header.SelectedTab.Tag;
            };
            header.MouseUp += OnHeaderMouseUp;
            // the header is the control's own tab area: its clicks and keys are the control's
            header.MouseClick += (sender, e) => OnMouseClick(new MouseEventArgs(e.Button, e.Clicks, e.X + header.Left, e.Y + header.Top, e.Delta));
            header.KeyDown += (sender, e) => OnKeyDown(e);
        }

        public UltraTabsCollection Tabs { get { return tabs; } }
        public UltraTabControlStyle Style { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance ActiveTabAppearance { get; set; } = new Appearance();
        public Appearance SelectedTabAppearance { get; set; } = new Appearance();
        public Appearance ClientAreaAppearance { get; set; } = new Appearance();
        public Appearance TabHeaderAreaAppearance { get; set; } = new Appearance();
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean ShowTabListButton { get; set; }
        public DefaultableBoolean ShowPartialTabs { get; set; }
        public bool AllowTabClosing { get; set; }
        public TabCloseButtonLocation CloseButtonLocation { get; set; }
        public TabCloseButtonVisibility TabCloseButtonVisibility { get; set; }
        public TabCloseButtonAlignment TabCloseButtonAlignment { get; set; }
        public TabLayoutStyle TabLayoutStyle { get; set; }
        public TabStyle TabStyle { get; set; }
        public ScrollButtonTypes ScrollButtonTypes { get; set; }
        public TabScrollButtons ScrollButtons { get; set; }
        public int TabsPerRow { get; set; }
        public Size TabPageSize { get { return new Size(Width, Math.Max(0, Height - header.Height)); } }
        public IUIElementDrawFilter DrawFilter { get; set; }
        private IUIElementCreationFilter creationFilter;
        public IUIElementCreationFilter CreationFilter { get { return creationFilter; } set { creationFilter = value; RefreshHeader(); } }
        public ImageList ImageList { get; set; }
        public Size ImageSize { get; set; }
        public bool HotTrack { get; set; }
        public Size TabPadding { get; set; }

        /// <summary>Where the tab header sits: top (default) or bottom.</summary>
        public TabOrientation TabOrientation
        {
            get { return header.Dock == DockStyle.Bottom ? TabOrientation.BottomLeft : TabOrientation.TopLeft; }
            set
            {
                header.Dock = value == TabOrientation.BottomLeft || value == TabOrientation.BottomRight ? DockStyle.Bottom : DockStyle.Top;
                header.Alignment = header.Dock == DockStyle.Bottom ? TabAlignment.Bottom : TabAlignment.Top;
            }
        }

        public UltraTabSharedControlsPage SharedControlsPage
        {
            get { return sharedControlsPage; }
            set
            {
                // the controls already shared (a designer fills SharedControls before it names the page) move over
                UltraTabSharedControlsPage previous = sharedControlsPage;
                sharedControlsPage = value;
                if (previous != null && value != null && previous != value)
                    while (previous.Controls.Count > 0)
                        value.Controls.Add(previous.Controls[0]);
                if (value != null) { value.Dock = DockStyle.Fill; ShowPage(); }
            }
        }

        /// <summary>The controls every tab shows: those of the shared page, made when none is named yet.</summary>
        public Control.ControlCollection SharedControls
        {
            get
            {
                if (sharedControlsPage == null)
                    SharedControlsPage = new UltraTabSharedControlsPage();
                return sharedControlsPage.Controls;
            }
        }

        /// <summary>A shared controls' page added among the controls (as designer code adds it before filling it) is the control's shared page.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (sharedControlsPage == null && e.Control is UltraTabSharedControlsPage)
                sharedControlsPage = (UltraTabSharedControlsPage)e.Control;
        }

        public UltraTab SelectedTab
        {
            get { return selected; }
            set
            {
                if (value == selected) return;
                // clearing the choice (no tab) asks no handler: they are handed the tab to come
                SelectedTabChangingEventArgs changing = new SelectedTabChangingEventArgs(value);
                ActiveTabChangingEventArgs activeChanging = new ActiveTabChangingEventArgs(value);
                if (value != null)
                {
                    SelectedTabChanging?.Invoke(this, changing);
                    ActiveTabChanging?.Invoke(this, activeChanging);
                }
                if (changing.Cancel || activeChanging.Cancel)
                {
                    RefreshHeader();
                    return;
                }
                UltraTab previous = selected;
                selected = value;
                ShowPage();
                RefreshHeader();
                SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(value, previous));
                ActiveTabChanged?.Invoke(this, new ActiveTabChangedEventArgs(value, previous));
            }
        }

        public UltraTab ActiveTab
        {
            get { return selected; }
            set { SelectedTab = value; }
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public event SelectedTabChangingEventHandler SelectedTabChanging;
        public event ActiveTabChangedEventHandler ActiveTabChanged;
        public event ActiveTabChangingEventHandler ActiveTabChanging;
        public event TabClosingEventHandler TabClosing;
        public event TabClosedEventHandler TabClosed;

        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(); }
        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(); RefreshHeader(); }

        /// <summary>Closes a tab: TabClosing may cancel; the tab is hidden.</summary>
        public void CloseTab(UltraTab tab)
        {
            TabClosingEventArgs closing = new TabClosingEventArgs(tab);
            TabClosing?.Invoke(this, closing);
            if (closing.Cancel) return;
            tab.Visible = false;
            TabClosed?.Invoke(this, new TabClosedEventArgs(tab));
        }

        public void PerformAction(UltraTabControlAction action)
        {
            int index = selected == null ? -1 : selected.Index;
            int step = action == UltraTabControlAction.SelectNextTab ? 1 : action == UltraTabControlAction.SelectPreviousTab ? -1 : 0;
            for (int i = index + step; step != 0 && i >= 0 && i < tabs.Count; i += step)
                if (tabs[i].Visible && tabs[i].Enabled) { SelectedTab = tabs[i]; return; }
        }

        internal void AttachPage(UltraTab tab)
        {
            if (tab.TabPage != null && tab.TabPage.Parent != this) Controls.Add(tab.TabPage);
            // the first tab shown is chosen; one added beside tabs shown whose choice the code cleared is not (its page
            // would get the shared controls before the code fills it, e.g. the check's errors tab)
            bool first = true;
            foreach (UltraTab other in tabs) first &= other == tab || !other.Visible;
            if (selected == null && first && tab.Visible && tabs.Contains(tab)) selected = tab;
            ShowPage();
            RefreshHeader();
        }

        private void ShowPage()
        {
            foreach (UltraTab tab in tabs)
                if (tab.TabPage != null)
                {
                    tab.TabPage.Dock = DockStyle.Fill;
                    tab.TabPage.Visible = tab == selected;
                }
            if (sharedControlsPage != null)
            {
                // the shared controls are re-parented to the selected tab's page, as the control does (the shared page
                // itself, laid over the page, hid the controls a tab's page gets after its choice)
                foreach (Control control in sharedControlsPage.Controls)
                    if (!sharedControls.Contains(control)) sharedControls.Add(control);
                Control host = selected != null && selected.TabPage != null ? selected.TabPage : sharedControlsPage;
                foreach (Control control in sharedControls)
                    if (control.Parent != host && !control.IsDisposed) host.Controls.Add(control);
                sharedControlsPage.Visible = host == sharedControlsPage;
            }
            if (selected != null && selected.TabPage != null) selected.TabPage.BringToFront();
        }

        /// <summary>Shows the visible tabs in the header, the selected one chosen.</summary>
        internal void RefreshHeader()
        {
            if (refreshing) return;
            refreshing = true;
            try
            {
                List<UltraTab> shown = new List<UltraTab>();
                foreach (UltraTab tab in tabs) if (tab.Visible) shown.Add(tab);
                bool same = header.TabPages.Count == shown.Count;
                for (int i = 0; same && i < shown.Count; i++) same = header.TabPages[i].Tag == shown[i];
                if (!same)
                {
                    header.TabPages.Clear();
                    // the header's pages hold nothing and are laid out with no height: made with no size, as Mono keeps
                    // the size a page's window was made with (the first page's, made as it is added: 200x100) and shows
                    // it over the tabs once that tab is chosen
                    foreach (UltraTab tab in shown) header.TabPages.Add(new TabPage(tab.Text ?? tab.Key) { Tag = tab, ToolTipText = tab.ToolTipText, Size = Size.Empty });
                }
                foreach (TabPage page in header.TabPages)
                {
                    UltraTab tab = (UltraTab)page.Tag;
                    page.Text = tab.Text ?? tab.Key;
                }
                if (selected != null && !selected.Visible)
                {
                    UltraTab next = shown.Count > 0 ? shown[0] : null;
                    refreshing = false;
                    SelectedTab = next;
                    return;
                }
                int index = selected == null ? -1 : shown.IndexOf(selected);
                if (index >= 0 && header.SelectedIndex != index)
                {
                    // Mono's tab control takes the focus when its tab changes: a tab chosen from elsewhere leaves it there
                    Control focused = header.Focused ? null : FocusedControl(FindForm());
                    header.SelectedIndex = index;
                    focused?.Focus();
                }
                header.Visible = shown.Count > 0 && !HeaderAreaFiltered();
            }
            finally
            {
                refreshing = false;
            }
        }

        /// <summary>Asks the creation filter before the header area's children (the tab buttons) are made: true when
        /// the filter makes them itself (e.g. only a line), so no tab headers are shown.</summary>
        private bool HeaderAreaFiltered()
        {
            if (creationFilter == null) return false;
            TabHeaderAreaUIElement area = new TabHeaderAreaUIElement(null) { Rect = header.Bounds, Control = this, Context = this };
            if (creationFilter.BeforeCreateChildElements(area)) return true;
            creationFilter.AfterCreateChildElements(area);
            return false;
        }

        private static Control FocusedControl(ContainerControl container)
        {
            Control active = container?.ActiveControl;
            return active is ContainerControl inner && inner.ActiveControl != null ? FocusedControl(inner) : active;
        }

        private void OnHeaderSelecting(object sender, TabControlCancelEventArgs e)
        {
            if (refreshing || e.TabPage == null) return;
            UltraTab tab = (UltraTab)e.TabPage.Tag;
            if (!tab.Enabled) e.Cancel = true;
        }

        private void OnHeaderMouseUp(object sender, MouseEventArgs e)
        {
            if (pressed != null)
            {
                UltraTab tab = pressed;
                pressed = null;
                // unless the click's handler chose a tab (or none) itself
                if (selected == pressedOver) SelectedTab = tab; else RefreshHeader();
            }
            if (e.Button == MouseButtons.Middle && AllowTabClosing)
                for (int i = 0; i < header.TabPages.Count; i++)
                    if (header.GetTabRect(i).Contains(e.Location)) CloseTab((UltraTab)header.TabPages[i].Tag);
        }

        /// <summary>The header; Pressing while a press on it chooses its tab.</summary>
        private sealed class TabHeader : TabControl
        {
            internal bool Pressing;
            protected override void OnMouseDown(MouseEventArgs e) { Pressing = true; try { base.OnMouseDown(e); } finally { Pressing = false; } }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            header.Height = header.TabPages.Count > 0 ? Math.Max(header.ItemSize.Height, Font.Height + 8) + 4 : 0;
            base.OnLayout(levent);
        }

        /// <summary>The layout asked while the handle was not made yet (the designer's tabs added under SuspendLayout) is
        /// done now, as Windows Forms defers it; Mono drops it, which left the header 1 pixel high above its pages.</summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            PerformLayout();
        }

        public UIElementButtonStyle TabButtonStyle { get; set; }
        public int MaxVisibleTabRows { get; set; }
        public bool ShowToolTips { get { return header.ShowToolTips; } set { header.ShowToolTips = value; } }
        public Size TabSize { get { return header.ItemSize; } set { if (value.Width > 0 && value.Height > 0) { header.SizeMode = TabSizeMode.Fixed; header.ItemSize = value; } } }
        public DefaultableInteger SpaceAfterTabs { get; set; }
        public DefaultableInteger SpaceBeforeTabs { get; set; }
        public DefaultableInteger InterTabSpacing { get; set; }
        public ContentPadding TabPageMargins { get; } = new ContentPadding();
        public int MinTabWidth { get; set; }
        public Infragistics.Win.UltraWinTabs.TextOrientation TextOrientation { get; set; }
        public bool ShowButtonSeparators { get; set; }
        /// <summary>The control's area, with the header's tabs as its tab items where they are shown.</summary>
        public UIElement UIElement
        {
            get
            {
                TabHeaderAreaUIElement area = new TabHeaderAreaUIElement(null) { Rect = ClientRectangle, Control = this, Context = this };
                for (int i = 0; header.Visible && i < header.TabPages.Count; i++)
                {
                    Rectangle rect = header.GetTabRect(i);
                    rect.Offset(header.Location);
                    new TabItemUIElement(area, (UltraTab)header.TabPages[i].Tag) { Rect = rect, Control = this };
                }
                return area;
            }
        }
    }
}
