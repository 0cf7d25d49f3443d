// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>A bar of groups with headers; the active group (or every expanded one) shows its items or controls.</summary>
    public class UltraExplorerBar : Panel, ISupportInitialize
    {
        private UltraExplorerBarGroup activeGroup, selectedGroup;
        private UltraExplorerBarItem activeItem;
        private bool rebuildPending;

        public UltraExplorerBar()
        {
            Groups = new UltraExplorerBarGroupsCollection(this);
            AutoScroll = true;
        }

        public UltraExplorerBarGroupsCollection Groups { get; private set; }
        public UltraExplorerBarStyle Style { get; set; }
        /// <summary>
        /// ViewStyle, BorderStyle, Appearance, GroupSettings, the image sizes and image list, and
        /// the Navigation properties are kept but never applied in this stub, and Style is read
        /// only to choose between two layouts; in Infragistics these properties change how the bar
        /// is drawn.
        /// </summary>
        public UltraExplorerBarViewStyle ViewStyle { get; set; }
        public GroupSettings GroupSettings { get; } = new GroupSettings();
        public ItemSettings ItemSettings { get; } = new ItemSettings();
        public Appearance Appearance { get; set; } = new Appearance();
        public new UIElementBorderStyle BorderStyle { get; set; }
        public NavigationPaneExpansionMode NavigationPaneExpansionMode { get; set; }
        public NavigationPaneExpandedState NavigationPaneExpandedState { get; set; }
        public bool NavigationCurrentGroupAreaHeaderVisible { get; set; }
        public bool NavigationAllowGroupReorder { get; set; }
        public int NavigationMaxGroupHeaders { get; set; }
        public bool ShowDefaultContextMenu { get; set; }
        public Size ImageSizeSmall { get; set; }
        public Size ImageSizeLarge { get; set; }
        public ImageList ImageListSmall { get; set; }
        public string SettingsKey { get; set; }
        /// <summary>
        /// CreationFilter and DrawFilter are only stored in this stub and never called, since it
        /// makes no UI elements; Infragistics passes the control's UI elements through them as it
        /// creates and draws them.
        /// </summary>
        public IUIElementCreationFilter CreationFilter { get; set; }
        public IUIElementDrawFilter DrawFilter { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public int GroupSpacing { get; set; }

        private bool OutlookStyle
        {
            get { return Style == UltraExplorerBarStyle.OutlookNavigationPane || Style == UltraExplorerBarStyle.Listbar || Style == UltraExplorerBarStyle.Toolbox; }
        }

        /// <summary>The group in front; setting it raises ActiveGroupChanging (cancellable) and ActiveGroupChanged.</summary>
        public UltraExplorerBarGroup ActiveGroup
        {
            get { return activeGroup ?? FirstVisible(); }
            set
            {
                if (activeGroup == value) return;
                CancelableGroupEventArgs changing = new CancelableGroupEventArgs(value);
                ActiveGroupChanging?.Invoke(this, changing);
                if (changing.Cancel) return;
                activeGroup = value;
                Rebuild();
                ActiveGroupChanged?.Invoke(this, new GroupEventArgs(value));
            }
        }

        public UltraExplorerBarGroup SelectedGroup
        {
            get { return selectedGroup ?? ActiveGroup; }
            set
            {
                if (selectedGroup == value) return;
                CancelableGroupEventArgs changing = new CancelableGroupEventArgs(value);
                SelectedGroupChanging?.Invoke(this, changing);
                if (changing.Cancel) return;
                selectedGroup = value;
                ActiveGroup = value;
                SelectedGroupChanged?.Invoke(this, new GroupEventArgs(value));
            }
        }

        public UltraExplorerBarItem ActiveItem
        {
            get { return activeItem; }
            set
            {
                if (activeItem == value) return;
                activeItem = value;
                ActiveItemChanged?.Invoke(this, new ItemEventArgs(value));
            }
        }

        public event ActiveGroupChangedEventHandler ActiveGroupChanged;
        public event ActiveGroupChangingEventHandler ActiveGroupChanging;
        public event SelectedGroupChangedEventHandler SelectedGroupChanged;
        public event SelectedGroupChangingEventHandler SelectedGroupChanging;
        public event GroupCollapsedEventHandler GroupCollapsed;
        public event GroupExpandedEventHandler GroupExpanded;
        public event GroupEnteredEditModeEventHandler GroupEnteredEditMode;
        public event ItemClickEventHandler ItemClick;
        public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;
        public event ItemClickEventHandler ActiveItemChanged;

        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(); Rebuild(); }
        public void BeginInit() { }
        public void EndInit() { Rebuild(); }

        internal void RaiseItemCheckStateChanged(UltraExplorerBarItem item)
        {
            ItemCheckStateChanged?.Invoke(this, new ItemEventArgs(item));
        }

        internal void RaiseExpansion(UltraExplorerBarGroup group)
        {
            if (group.Expanded) GroupExpanded?.Invoke(this, new GroupEventArgs(group));
            else GroupCollapsed?.Invoke(this, new GroupEventArgs(group));
        }

        private UltraExplorerBarGroup FirstVisible()
        {
            foreach (UltraExplorerBarGroup group in Groups) if (group.Visible) return group;
            return null;
        }

        /// <summary>Lays the groups out again once the current messages are done.</summary>
        internal void Rebuild()
        {
            if (rebuildPending) return;
            if (!IsHandleCreated) { BuildNow(); return; }
            rebuildPending = true;
            BeginInvoke(new MethodInvoker(BuildNow));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            BuildNow();
        }

        /// <summary>
        /// Each pass disposes every child control except group containers, then builds new WinForms
        /// buttons for group headers and link labels or check boxes for items; Infragistics draws
        /// headers and items itself as UI elements instead of hosting them as child controls.
        /// </summary>
        private void BuildNow()
        {
            rebuildPending = false;
            SuspendLayout();
            foreach (Control control in new List<Control>(System.Linq.Enumerable.Cast<Control>(Controls)))
                if (!(control is UltraExplorerBarContainerControl)) control.Dispose();
            Controls.Clear();
            UltraExplorerBarGroup active = ActiveGroup;
            List<UltraExplorerBarGroup> shown = new List<UltraExplorerBarGroup>();
            foreach (UltraExplorerBarGroup group in Groups) if (group.Visible) shown.Add(group);
            if (OutlookStyle)
            {
                if (active != null) AddContent(active, DockStyle.Fill);
                for (int i = 0; i < shown.Count; i++) AddHeader(shown[i], DockStyle.Bottom);
            }
            else
            {
                for (int i = shown.Count - 1; i >= 0; i--)
                {
                    if (shown[i].Expanded) AddContent(shown[i], DockStyle.Top);
                    AddHeader(shown[i], DockStyle.Top);
                }
            }
            ResumeLayout(true);
        }

        private void AddHeader(UltraExplorerBarGroup group, DockStyle dock)
        {
            Button header = new Button { Text = group.Text, Dock = dock, Height = 26, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, Enabled = group.Enabled, Font = new Font(Font, group == ActiveGroup ? FontStyle.Bold : FontStyle.Regular) };
            header.Click += delegate
            {
                if (OutlookStyle) SelectedGroup = group;
                else
                {
                    group.Expanded = !group.Expanded;
                    SelectedGroup = group;
                }
            };
            Controls.Add(header);
            header.BringToFront();
        }

        private void AddContent(UltraExplorerBarGroup group, DockStyle dock)
        {
            Control content;
            if (group.HasContainer && group.Items.Count == 0)
            {
                content = group.Container;
                if (dock == DockStyle.Top && group.Settings.ContainerHeight > 0) content.Height = group.Settings.ContainerHeight;
            }
            else
            {
                FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, AutoSize = dock == DockStyle.Top };
                foreach (UltraExplorerBarItem item in group.Items)
                {
                    if (!item.Visible) continue;
                    Control link = ItemControl(item);
                    panel.Controls.Add(link);
                }
                content = panel;
            }
            content.Dock = dock;
            Controls.Add(content);
            content.BringToFront();
        }

        private Control ItemControl(UltraExplorerBarItem item)
        {
            if (item.Settings.Style == ItemStyle.StateButton || item.Group.ItemSettings.Style == ItemStyle.StateButton || ItemSettings.Style == ItemStyle.StateButton)
            {
                CheckBox check = new CheckBox { Text = item.Text, Checked = item.Checked, AutoSize = true, Enabled = item.Enabled };
                check.CheckedChanged += delegate { item.Checked = check.Checked; };
                return check;
            }
            LinkLabel link = new LinkLabel { Text = item.Text, AutoSize = true, Enabled = item.Enabled };
            if (item.Appearance.Image is Image) { link.Image = (Image)item.Appearance.Image; link.ImageAlign = ContentAlignment.MiddleLeft; link.Padding = new Padding(18, 0, 0, 0); }
            link.LinkClicked += delegate
            {
                ActiveItem = item;
                ItemClick?.Invoke(this, new ItemEventArgs(item));
            };
            return link;
        }
    }
}
