// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.UltraToolbarsManager): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>Holds the tools by key and the toolbars, shows them as tool strips and menus in the dock areas, and raises ToolClick.</summary>
    public class UltraToolbarsManager : UltraComponentControlManagerBase, ISupportInitialize
    {
        private readonly ToolsCollection tools;
        private readonly UltraToolbarsCollection toolbars;
        private readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();
        private readonly Dictionary<string, List<ToolStripItem>> items = new Dictionary<string, List<ToolStripItem>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<Control, string> contextMenus = new Dictionary<Control, string>();
        private Control container;
        private int initLevel;
        private bool rebuildPending;

        public UltraToolbarsManager()
        {
            tools = new ToolsCollection(null, null) { RootOwner = this };
            toolbars = new UltraToolbarsCollection(this);
        }

        public UltraToolbarsManager(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>The manager's tools, one per key; toolbars and menus show instances of them.</summary>
        public ToolsCollection Tools { get { return tools; } }
        public UltraToolbarsCollection Toolbars { get { return toolbars; } }
        public ImageList ImageListSmall { get; set; }
        /// <summary>
        /// ImageListLarge and ImageSizeLarge are only stored here, and items always take their
        /// image from the small appearances and ImageListSmall. Infragistics uses the large ones
        /// where large images are asked for.
        /// </summary>
        public ImageList ImageListLarge { get; set; }
        public Size ImageSizeSmall { get; set; }
        public Size ImageSizeLarge { get; set; }
        public Size ImageSizeTouchSmall { get; set; }
        public Size ImageSizeTouchLarge { get; set; }
        public Color ImageTransparentColor { get; set; }
        /// <summary>
        /// Style is only stored here, and the strips this stub builds look the same for every
        /// value. Infragistics draws its toolbars and menus in the chosen style.
        /// </summary>
        public ToolbarStyle Style { get; set; }
        /// <summary>
        /// ShowFullMenusDelay and AlwaysShowMenusExpanded are only stored here, and menus always
        /// get every tool. Infragistics can show a shortened menu of recently used tools that
        /// expands after a delay.
        /// </summary>
        public int ShowFullMenusDelay { get; set; }
        public bool ShowQuickCustomizeButton { get; set; }
        /// <summary>
        /// LockToolbars has no effect here, because the built strips hide their grips and stay
        /// where the build puts them. Infragistics lets users drag toolbars unless LockToolbars is
        /// set.
        /// </summary>
        public bool LockToolbars { get; set; }
        public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
        public int DesignerFlags { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();
        public PopupMenuSettings MenuSettings { get; } = new PopupMenuSettings();
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool ShowShortcutsInToolTips { get; set; }
        /// <summary>
        /// ShowToolTips and ShowShortcutsInToolTips change nothing here, because Update always
        /// gives items the shared tool tip text without the shortcut. Infragistics hides tool tips
        /// when ShowToolTips is false and can add shortcuts to them.
        /// </summary>
        public bool ShowToolTips { get; set; } = true;
        /// <summary>
        /// The draw and creation filters are only stored, and this stub never calls them.
        /// Infragistics calls them as it draws and creates its UI elements.
        /// </summary>
        public IUIElementDrawFilter DrawFilter { get; set; }
        public IUIElementCreationFilter CreationFilter { get; set; }
        public ToolBase ActiveTool { get; private set; }
        public object Tag { get; set; }

        /// <summary>The form or control whose sides the toolbars dock to.</summary>
        public Control DockWithinContainer
        {
            get { return container; }
            set
            {
                if (container != null) container.KeyDown -= OnContainerKeyDown;
                container = value;
                if (value == null) return;
                if (value is Form) ((Form)value).KeyPreview = true;
                value.KeyDown += OnContainerKeyDown;
                Rebuild();
            }
        }

        public event ToolClickEventHandler ToolClick;
        public event ToolEventHandler ToolValueChanged;
        public event BeforeToolDropdownEventHandler BeforeToolDropdown;
        public event ToolDropdownEventHandler AfterToolCloseup;
        public event BeforeToolbarListDropdownEventHandler BeforeToolbarListDropdown;
        public event BeforeShortcutKeyProcessedEventHandler BeforeShortcutKeyProcessed;

        public void BeginInit()
        {
            initLevel++;
        }

        public void EndInit()
        {
            if (initLevel > 0) initLevel--;
            if (initLevel == 0) Rebuild();
        }

        internal void RaiseToolClick(ToolBase tool)
        {
            ActiveTool = tool;
            ToolClickEventArgs args = new ToolClickEventArgs(tool, null);
            tool.RaiseOwnClick(args);
            if (tool.RootTool != tool) tool.RootTool.RaiseOwnClick(args);
            ToolClick?.Invoke(this, args);
        }

        /// <summary>Raises the event named by id with the given arguments (the forms call it by reflection).</summary>
        protected virtual void FireEvent(ToolbarEventIds id, EventArgs e)
        {
            if (id == ToolbarEventIds.ToolClick)
            {
                RaiseToolClick(((ToolClickEventArgs)e).Tool);
            }
        }

        internal void RaiseToolValueChanged(ToolBase tool)
        {
            ToolValueChanged?.Invoke(this, new ToolEventArgs(tool));
        }

        internal void RegisterDockArea(UltraToolbarsDockArea area)
        {
            if (!dockAreas.Contains(area)) dockAreas.Add(area);
            Rebuild();
        }

        /// <summary>Shows the popup menu tool with the key as the control's context menu.</summary>
        public void SetContextMenuUltra(Control control, string popupMenuKey)
        {
            if (string.IsNullOrEmpty(popupMenuKey))
            {
                contextMenus.Remove(control);
                control.ContextMenuStrip = null;
                return;
            }
            contextMenus[control] = popupMenuKey;
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(new ToolStripMenuItem("..."));
            menu.Opening += delegate (object sender, CancelEventArgs e)
            {
                string key;
                menu.Items.Clear();
                if (!contextMenus.TryGetValue(control, out key) || !tools.Exists(key) || !(tools[key] is PopupMenuTool) || !FillMenu((PopupMenuTool)tools[key], menu.Items))
                    e.Cancel = true;
            };
            control.ContextMenuStrip = menu;
        }

        public string GetContextMenuUltra(Control control)
        {
            string key;
            return contextMenus.TryGetValue(control, out key) ? key : null;
        }

        /// <summary>Puts a menu's tools into a drop-down after BeforeToolDropdown; false when cancelled.</summary>
        internal bool FillMenu(PopupMenuTool menu, ToolStripItemCollection target)
        {
            BeforeToolDropdownEventArgs args = new BeforeToolDropdownEventArgs(menu);
            if (!menu.RaiseOwnDropdown(args)) return false;
            BeforeToolDropdown?.Invoke(this, args);
            if (args.Cancel) return false;
            foreach (ToolBase tool in menu.Tools)
                AddItem(tool, target, true);
            return true;
        }

        /// <summary>Rebuilds the tool strips in the dock areas, once the current messages are done.</summary>
        internal void Rebuild()
        {
            if (initLevel > 0 || rebuildPending) return;
            Control host = dockAreas.Count > 0 ? (Control)dockAreas[0] : container;
            if (host == null) return;
            if (!host.IsHandleCreated)
            {
                host.HandleCreated -= OnHostHandleCreated;
                host.HandleCreated += OnHostHandleCreated;
                return;
            }
            rebuildPending = true;
            host.BeginInvoke(new MethodInvoker(BuildNow));
        }

        private void OnHostHandleCreated(object sender, EventArgs e)
        {
            ((Control)sender).HandleCreated -= OnHostHandleCreated;
            Rebuild();
        }

        private void BuildNow()
        {
            rebuildPending = false;
            items.Clear();
            foreach (DockedPosition position in new[] { DockedPosition.Top, DockedPosition.Bottom, DockedPosition.Left, DockedPosition.Right })
            {
                UltraToolbarsDockArea area = dockAreas.Find(a => a.DockedPosition == position);
                List<UltraToolbar> docked = new List<UltraToolbar>();
                foreach (UltraToolbar toolbar in toolbars)
                    if (toolbar.Visible && toolbar.DockedPosition == position) docked.Add(toolbar);
                if (area == null)
                {
                    if (docked.Count == 0 || container == null) continue;
                    area = new UltraToolbarsDockArea { DockedPosition = position, Dock = (DockStyle)Enum.Parse(typeof(DockStyle), position.ToString()) };
                    container.Controls.Add(area);
                    dockAreas.Add(area);
                    area.ToolbarsManager = this;
                }
                docked.Sort((a, b) => a.DockedRow != b.DockedRow ? a.DockedRow.CompareTo(b.DockedRow) : a.DockedColumn.CompareTo(b.DockedColumn));
                List<ToolStrip> strips = new List<ToolStrip>();
                foreach (UltraToolbar toolbar in docked)
                {
                    // Here the toolbars are WinForms ToolStrip and MenuStrip controls made anew on
                    // each build. Infragistics draws its toolbars and menus itself.
                    ToolStrip strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
                    strip.ImageScalingSize = ImageSizeSmall.IsEmpty ? new Size(16, 16) : ImageSizeSmall;
                    strip.Tag = toolbar;
                    // Mono's strip, taking an item back from its overflow, lets the overflow lay it out once more where the
                    // overflow had it (drawn over the strip's first items): the strip's items are placed again after each layout
                    strip.LayoutCompleted += delegate { strip.LayoutEngine.Layout(strip, new LayoutEventArgs(strip, null)); };
                    foreach (ToolBase tool in toolbar.Tools)
                        AddItem(tool, strip.Items, toolbar.IsMainMenuBar && tool is PopupMenuTool ? true : false);
                    strips.Add(strip);
                }
                area.Show(strips);
            }
        }

        private void AddItem(ToolBase tool, ToolStripItemCollection target, bool inMenu)
        {
            if (tool.InstanceProps.IsFirstInGroup && target.Count > 0)
                target.Add(inMenu ? (ToolStripItem)new ToolStripSeparator() : new ToolStripSeparator());
            ToolStripItem item = tool.CreateItem(inMenu);
            item.Tag = tool;
            if (tool is ButtonTool || tool is StateButtonTool)
                item.Click += delegate { tool.PerformClick(); };
            List<ToolStripItem> list;
            if (!items.TryGetValue(tool.Key, out list)) items[tool.Key] = list = new List<ToolStripItem>();
            list.Add(item);
            Update(item, tool);
            target.Add(item);
        }

        /// <summary>Shows the shared state of the tool with the key on every item made for it.</summary>
        internal void UpdateItems(string key)
        {
            List<ToolStripItem> list;
            if (key == null || !items.TryGetValue(key, out list)) return;
            foreach (ToolStripItem item in list)
                Update(item, (ToolBase)item.Tag);
        }

        private void Update(ToolStripItem item, ToolBase tool)
        {
            SharedProps shared = tool.SharedProps;
            bool shown = item.Available;
            item.Visible = tool.VisibleResolved;
            item.Available = tool.VisibleResolved;
            // Mono's strip leaves the items that a hidden one lets back from its overflow where the overflow had put them
            // (drawn over its first items): it lays them out again
            if (shown != item.Available && item.Owner != null) item.Owner.PerformLayout();
            item.Enabled = shared.Enabled;
            item.ToolTipText = shared.ToolTipText;
            Image image = tool.GetImage();
            ToolDisplayStyle style = tool.InstanceProps.DisplayStyle != ToolDisplayStyle.DefaultForToolType ? tool.InstanceProps.DisplayStyle : shared.DisplayStyle;
            if (!(item is ToolStripControlHost)) item.Text = tool.CaptionResolved.Replace("&&", "&");
            if (image != null) item.Image = image;
            if (item is ToolStripButton || item is ToolStripDropDownButton)
                item.DisplayStyle = image == null || style == ToolDisplayStyle.TextOnlyAlways ? ToolStripItemDisplayStyle.Text
                    : style == ToolDisplayStyle.ImageAndText || style == ToolDisplayStyle.ImageAndTextOnLeft ? ToolStripItemDisplayStyle.ImageAndText
                    : ToolStripItemDisplayStyle.Image;
            if (item is ToolStripMenuItem && shared.Shortcut != Shortcut.None)
            {
                try { ((ToolStripMenuItem)item).ShortcutKeys = (Keys)shared.Shortcut; }
                catch (InvalidEnumArgumentException) { }
            }
            StateButtonTool state = tool as StateButtonTool;
            if (state != null)
            {
                if (item is ToolStripButton) ((ToolStripButton)item).Checked = state.Checked;
                if (item is ToolStripMenuItem) ((ToolStripMenuItem)item).Checked = state.Checked;
            }
            ComboBoxTool comboTool = tool as ComboBoxTool;
            ToolStripComboBox combo = item as ToolStripComboBox;
            if (comboTool != null && combo != null)
            {
                if (combo.Items.Count != comboTool.ValueList.ValueListItems.Count)
                {
                    combo.Items.Clear();
                    foreach (ValueListItem entry in comboTool.ValueList.ValueListItems) combo.Items.Add(entry);
                }
                if (combo.SelectedIndex != comboTool.SelectedIndex) combo.SelectedIndex = comboTool.SelectedIndex;
                if (tool.InstanceProps.Width > 0) combo.Width = tool.InstanceProps.Width;
            }
            TextBoxTool textTool = tool as TextBoxTool;
            if (textTool != null && item is ToolStripTextBox && item.Text != textTool.Text) item.Text = textTool.Text;
            if (textTool != null && tool.InstanceProps.Width > 0) ((ToolStripTextBox)item).Width = tool.InstanceProps.Width;
        }

        /// <summary>A tool's shortcut, pressed in the container, clicks it.</summary>
        private void OnContainerKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.None) return;
            foreach (ToolBase tool in tools)
            {
                if (tool.SharedProps.Shortcut == Shortcut.None || (Keys)tool.SharedProps.Shortcut != e.KeyData) continue;
                if (!tool.SharedProps.Enabled || !tool.SharedProps.Visible) continue;
                BeforeShortcutKeyProcessedEventArgs args = new BeforeShortcutKeyProcessedEventArgs(tool, e.KeyData);
                BeforeShortcutKeyProcessed?.Invoke(this, args);
                if (args.Cancel) return;
                tool.PerformClick();
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Appearance, RightAlignedMenus, ShowMenuShadows and UseLargeImagesOnToolbar are only
        /// stored, and no code here reads them. In Infragistics they change how toolbars and menus
        /// are drawn.
        /// </summary>
        public Appearance Appearance { get; set; } = new Appearance();
        public string SettingsKey { get; set; }
        public DefaultableBoolean RightAlignedMenus { get; set; }
        public bool Office2007UICompatibility { get; set; }
        public DefaultableBoolean ShowMenuShadows { get; set; }
        public bool UseLargeImagesOnToolbar { get; set; }
        public MiniToolbar MiniToolbar { get; } = new MiniToolbar();
        public Ribbon Ribbon { get; } = new Ribbon();
        private bool visible = true;
        /// <summary>Whether the toolbars show.</summary>
        public override bool Visible
        {
            get { return visible; }
            set { visible = value; foreach (UltraToolbarsDockArea area in dockAreas) area.Visible = value; }
        }
        public void BeginUpdate() { initLevel++; }
        public void EndUpdate() { EndInit(); }
        /// <summary>Shows the popup menu tool with the key at the mouse.</summary>
        public void ShowPopup(string key)
        {
            PopupMenuTool menu = tools.Exists(key) ? tools[key] as PopupMenuTool : null;
            if (menu != null) menu.ShowPopup();
        }
        public void ShowPopup(string key, Control owner)
        {
            ShowPopup(key);
        }
    }
}
