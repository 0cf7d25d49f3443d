// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.UltraListView): only the members the project calls.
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
    /// <summary>A list view of keyed items with sub-item columns, an active item and the list view's events.</summary>
    public class UltraListView : UltraControlBase, ISupportInitialize, IUltraControl
    {
        /// <summary>The Windows Forms list view that shows the items.</summary>
        internal readonly ListViewHost Host;

        private UltraListViewItem activeItem;
        private UltraListViewStyle view = UltraListViewStyle.List;
        private bool syncingCheck;
        private readonly Dictionary<Image, string> imageKeys = new Dictionary<Image, string>();

        public UltraListView()
        {
            Items = new UltraListViewItemsCollection(this);
            SelectedItems = new UltraListViewSelectedItemsCollection(this);
            SubItemColumns = new UltraListViewSubItemColumnsCollection(this);
            Host = new ListViewHost(this) { Dock = DockStyle.Fill, View = System.Windows.Forms.View.List, HideSelection = false, FullRowSelect = true };
            Host.SmallImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
            Controls.Add(Host);
            Size = new Size(150, 150);
            Host.MouseDown += delegate (object s, MouseEventArgs e) { OnMouseDown(e); };
            Host.MouseUp += delegate (object s, MouseEventArgs e) { OnMouseUp(e); };
            Host.MouseMove += delegate (object s, MouseEventArgs e) { OnMouseMove(e); };
            Host.MouseClick += delegate (object s, MouseEventArgs e) { OnMouseClick(e); };
            Host.Click += delegate { OnClick(EventArgs.Empty); };
            Host.DoubleClick += delegate { OnDoubleClick(EventArgs.Empty); };
            Host.KeyDown += delegate (object s, KeyEventArgs e) { OnKeyDown(e); };
            Host.KeyUp += delegate (object s, KeyEventArgs e) { OnKeyUp(e); };
            Host.KeyPress += delegate (object s, KeyPressEventArgs e) { OnKeyPress(e); };
            Host.DragDrop += delegate (object s, DragEventArgs e) { OnDragDrop(e); };
            Host.DragOver += delegate (object s, DragEventArgs e) { OnDragOver(e); };
            Host.DragEnter += delegate (object s, DragEventArgs e) { OnDragEnter(e); };
            Host.Resize += delegate { if (OneColumn && MainColumn.Header != null) MainColumn.Header.Width = OneColumnWidth; };
            RebuildColumns();
        }

        public UltraListViewItemsCollection Items { get; private set; }
        public UltraListViewSelectedItemsCollection SelectedItems { get; private set; }
        internal ListView.SelectedListViewItemCollection SelectedViewItems { get { return Host.SelectedItems; } }
        public bool ShowGroups { get { return Host.ShowGroups; } set { Host.ShowGroups = value; } }

        public new void BeginUpdate() { Host.BeginUpdate(); }
        public new void EndUpdate() { Host.EndUpdate(); }

        /// <summary>Removes every item and sub-item column.</summary>
        public void Clear()
        {
            Items.Clear();
            SubItemColumns.Clear();
            RebuildColumns();
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            Host.ContextMenuStrip = ContextMenuStrip;
        }

        public override bool Focused { get { return base.Focused || Host.Focused; } }
        public UltraListViewSubItemColumnsCollection SubItemColumns { get; private set; }
        public UltraListViewMainColumn MainColumn { get; } = new UltraListViewMainColumn();
        public UltraListViewItemSettings ItemSettings { get; } = new UltraListViewItemSettings();
        public UltraListViewListSettings ViewSettingsList { get; } = new UltraListViewListSettings();
        public UltraListViewDetailsSettings ViewSettingsDetails { get; } = new UltraListViewDetailsSettings();
        /// <summary>
        /// The icons and tiles settings reuse the details settings type here. Of the four view
        /// settings objects, this class reads only the list's MultiColumn and the list and details
        /// CheckBoxStyle. Infragistics has its own icons and tiles settings types and applies their
        /// values to each view.
        /// </summary>
        public UltraListViewDetailsSettings ViewSettingsIcons { get; } = new UltraListViewDetailsSettings();
        public UltraListViewDetailsSettings ViewSettingsTiles { get; } = new UltraListViewDetailsSettings();
        /// <summary>
        /// Appearance, BorderStyle, ImageTransparentColor, CreationFilter, UseAppStyling and
        /// UseOsThemes are only stored in this stub and never read here, so they change nothing on
        /// screen. In Infragistics they shape how the control and its elements look.
        /// </summary>
        public Appearance Appearance { get; set; } = new Appearance();
        public new UIElementBorderStyle BorderStyle { get; set; }
        public Color ImageTransparentColor { get; set; }
        private IUIElementDrawFilter drawFilter;
        /// <summary>Draws the items in the phases it asks for (HostDrawItem).</summary>
        public IUIElementDrawFilter DrawFilter { get { return drawFilter; } set { drawFilter = value; Host.OwnerDraw = value != null; } }
        public IUIElementCreationFilter CreationFilter { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }

        /// <summary>The view style: list, details, icons or tiles.</summary>
        public UltraListViewStyle View
        {
            get { return view; }
            set
            {
                view = value;
                RebuildColumns();
            }
        }

        /// <summary>A list of one column (MultiColumn false): shown as Mono's details view of the main column, as wide as the list, without header.</summary>
        private bool OneColumn { get { return view == UltraListViewStyle.List && !ViewSettingsList.MultiColumn; } }
        private int OneColumnWidth { get { return Math.Max(Host.ClientSize.Width - SystemInformation.VerticalScrollBarWidth, 0); } }

        /// <summary>The item with focus; setting it raises ItemActivating (cancellable) and ItemActivated.</summary>
        public UltraListViewItem ActiveItem
        {
            get { return activeItem; }
            set
            {
                if (activeItem == value) return;
                ItemActivatingEventArgs activating = new ItemActivatingEventArgs(value);
                ItemActivating?.Invoke(this, activating);
                if (activating.Cancel) return;
                activeItem = value;
                if (value != null && value.View.ListView == Host)
                {
                    value.View.Focused = true;
                    if (!value.View.Selected)
                    {
                        if (ItemSettings.SelectionType != SelectionType.Extended && ItemSettings.SelectionType != SelectionType.Multi) SelectedItems.Clear();
                        value.View.Selected = true;
                    }
                }
                ItemActivated?.Invoke(this, new ItemActivatedEventArgs(value));
            }
        }

        public event ItemActivatedEventHandler ItemActivated;
        public event ItemActivatingEventHandler ItemActivating;
        public event ItemSelectionChangedEventHandler ItemSelectionChanged;
        /// <summary>
        /// ItemSelectionChanging, ItemEnteringEditMode, ItemExitingEditMode and ItemExitedEditMode
        /// are declared but never raised in this stub. Infragistics raises them before selection
        /// changes and around item edits.
        /// </summary>
        public event ItemSelectionChangingEventHandler ItemSelectionChanging;
        public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;
        public event ItemCheckStateChangingEventHandler ItemCheckStateChanging;
        public event ItemDoubleClickEventHandler ItemDoubleClick;
        public event ItemEnteringEditModeEventHandler ItemEnteringEditMode;
        public event ItemExitingEditModeEventHandler ItemExitingEditMode;
        public event ItemExitedEditModeEventHandler ItemExitedEditMode;

        public new void BeginInit() { }
        public new void EndInit() { RebuildColumns(); RebuildItems(); }

        public UltraListViewItem ItemFromPoint(Point point)
        {
            ListViewItem item = Host.GetItemAt(point.X, point.Y);
            return item == null ? null : (UltraListViewItem)item.Tag;
        }

        public UltraListViewItem ItemFromPoint(int x, int y)
        {
            return ItemFromPoint(new Point(x, y));
        }

        internal string ImageKeyFor(Image image)
        {
            string key;
            if (!imageKeys.TryGetValue(image, out key))
            {
                key = "img" + imageKeys.Count;
                imageKeys[image] = key;
                Host.SmallImageList.Images.Add(key, image);
            }
            return key;
        }

        internal void RebuildColumns()
        {
            Host.View = view == UltraListViewStyle.Details || OneColumn ? System.Windows.Forms.View.Details
                : view == UltraListViewStyle.List ? System.Windows.Forms.View.List
                : view == UltraListViewStyle.Tile ? System.Windows.Forms.View.Tile
                : view == UltraListViewStyle.SmallIcon ? System.Windows.Forms.View.SmallIcon : System.Windows.Forms.View.LargeIcon;
            Host.HeaderStyle = OneColumn ? ColumnHeaderStyle.None : ColumnHeaderStyle.Clickable;
            Host.Columns.Clear();
            MainColumn.Header = Host.Columns.Add(MainColumn.Text == "MainColumn" ? string.Empty : MainColumn.Text, OneColumn ? OneColumnWidth : MainColumn.Width);
            foreach (UltraListViewSubItemColumn column in SubItemColumns)
                column.Header = OneColumn ? null : Host.Columns.Add(column.Text, column.Width);
            foreach (UltraListViewItem item in Items) item.Refresh();
        }

        /// <summary>Makes the view's items match the visible items.</summary>
        internal void RebuildItems()
        {
            Host.BeginUpdate();
            Host.Items.Clear();
            foreach (UltraListViewItem item in Items)
                if (item.Visible) Host.Items.Add(item.View);
            Host.EndUpdate();
            if (activeItem != null && !Items.Contains(activeItem)) activeItem = null;
        }

        internal bool RaiseCheckStateChanging(UltraListViewItem item, CheckState newValue)
        {
            ItemCheckStateChangingEventArgs args = new ItemCheckStateChangingEventArgs(item, newValue);
            ItemCheckStateChanging?.Invoke(this, args);
            return !args.Cancel;
        }

        internal void RaiseCheckStateChanged(UltraListViewItem item)
        {
            ItemCheckStateChanged?.Invoke(this, new ItemCheckStateChangedEventArgs(item));
        }

        internal void SetViewChecked(UltraListViewItem item, bool value)
        {
            syncingCheck = true;
            try
            {
                if (!Host.CheckBoxes) Host.CheckBoxes = true;
                item.View.Checked = value;
            }
            finally { syncingCheck = false; }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (ViewSettingsList.CheckBoxStyle == CheckBoxStyle.CheckBox || ViewSettingsDetails.CheckBoxStyle == CheckBoxStyle.CheckBox) Host.CheckBoxes = true;
            if (OneColumn) RebuildColumns();
            RebuildItems();
        }

        internal void HostItemChecked(ItemCheckedEventArgs e)
        {
            if (syncingCheck) return;
            UltraListViewItem item = (UltraListViewItem)e.Item.Tag;
            item.CheckState = e.Item.Checked ? CheckState.Checked : CheckState.Unchecked;
        }

        internal void HostSelectedIndexChanged(EventArgs e)
        {
            // the rows a draw filter draws are wider than the items the list view repaints
            if (drawFilter != null) Host.Invalidate();
            ItemSelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs(SelectedItems));
            // Mono's list view selects the item of a key before it moves the focus onto it: the one selected is taken
            ListViewItem item = Host.FocusedItem != null && Host.FocusedItem.Selected ? Host.FocusedItem
                : Host.Focused && Host.SelectedItems.Count == 1 ? Host.SelectedItems[0] : null;
            if (item != null) ActiveItem = (UltraListViewItem)item.Tag;
        }

        internal void HostMouseDoubleClick(MouseEventArgs e)
        {
            UltraListViewItem item = ItemFromPoint(e.Location);
            if (item != null) ItemDoubleClick?.Invoke(this, new ItemDoubleClickEventArgs(item));
        }

        /// <summary>Hands an item's drawing to the draw filter: an element standing for the item (its row, the list's width
        /// in a one-column list), drawn in the phases the filter asks for; a phase it leaves, or answers false, is drawn here.</summary>
        internal void HostDrawItem(DrawListViewItemEventArgs e)
        {
            Rectangle rect = e.Bounds;
            if (OneColumn) rect.Width = Math.Max(rect.Width, Host.ClientSize.Width - rect.X);
            // The draw filter gets one element per item, whose Context is the item. It is offered
            // only the BeforeDrawElement, BeforeDrawBackColor, BeforeDrawForeground,
            // BeforeDrawText and AfterDrawElement phases. Infragistics instead calls the filter
            // for every element of the control, such as an item's text and image, and offers its
            // other phases too, such as borders and images.
            UIElementDrawParams drawParams = new UIElementDrawParams(e.Graphics, new UIElement(null) { Rect = rect, Control = this, Context = e.Item.Tag });
            DrawPhase phases = drawFilter.GetPhasesToFilter(ref drawParams);
            if (phases == DrawPhase.None) { e.DrawDefault = true; return; }
            bool selected = e.Item.Selected && (Host.Focused || !Host.HideSelection);
            drawParams.AppearanceData.BackColor = selected ? SystemColors.Highlight : e.Item.BackColor;
            drawParams.AppearanceData.ForeColor = selected ? SystemColors.HighlightText : e.Item.ForeColor;
            if (Filtered(phases, DrawPhase.BeforeDrawElement, ref drawParams)) return;
            if (!Filtered(phases, DrawPhase.BeforeDrawBackColor, ref drawParams)) drawParams.DrawBackColor(rect);
            // a selected item's back color the filter replaced takes the item's own text color
            if (selected && drawParams.AppearanceData.BackColor != SystemColors.Highlight) drawParams.AppearanceData.ForeColor = e.Item.ForeColor;
            if (!Filtered(phases, DrawPhase.BeforeDrawForeground, ref drawParams) && !Filtered(phases, DrawPhase.BeforeDrawText, ref drawParams))
                drawParams.DrawString(e.Item.GetBounds(ItemBoundsPortion.Label), e.Item.Text, false, false);
            Filtered(phases, DrawPhase.AfterDrawElement, ref drawParams);
        }

        private bool Filtered(DrawPhase phases, DrawPhase phase, ref UIElementDrawParams drawParams)
        {
            return (phases & phase) != 0 && drawFilter.DrawElement(phase, ref drawParams);
        }

        public Size ItemSizeResolved { get { return Items.Count > 0 ? Items[0].View.Bounds.Size : new Size(100, Font.Height + 4); } }
        public void ResetActiveItem() { activeItem = null; }
        /// <summary>Moves the active item.</summary>
        public void PerformAction(UltraListViewAction action)
        {
            if (Items.Count == 0) return;
            int index = activeItem == null ? -1 : Items.IndexOf(activeItem);
            switch (action)
            {
                case UltraListViewAction.FirstItem: ActiveItem = Items[0]; break;
                case UltraListViewAction.LastItem: ActiveItem = Items[Items.Count - 1]; break;
                case UltraListViewAction.NextItem: if (index + 1 < Items.Count) ActiveItem = Items[index + 1]; break;
                case UltraListViewAction.PreviousItem: if (index > 0) ActiveItem = Items[index - 1]; break;
            }
        }

        /// <summary>
        /// This stub ignores shift and control, so each call only moves the active item, and any
        /// action other than first, last, next or previous item does nothing. In Infragistics the
        /// two flags act as held modifier keys that extend or toggle the selection, and many more
        /// actions are handled.
        /// </summary>
        public void PerformAction(UltraListViewAction action, bool shift, bool control) { PerformAction(action); }
    }
}
