// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.ToolBase): only the members the project calls.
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
    /// <summary>A tool: one key, properties shared by all its instances, and a place (toolbar or menu) for each instance.</summary>
    public abstract class ToolBase : KeyedSubObjectBase
    {
        private readonly SharedProps sharedProps;
        private readonly InstanceProps instanceProps;
        private UltraToolbarsManager manager;

        protected ToolBase(string key) : base(key)
        {
            sharedProps = new SharedProps(this);
            instanceProps = new InstanceProps(this);
        }

        /// <summary>The manager the tool belongs to (through its owner, for an instance).</summary>
        public UltraToolbarsManager ToolbarsManager { get { return Manager; } }

        internal UltraToolbarsManager Manager
        {
            get
            {
                if (manager != null) return manager;
                if (OwningToolbar != null) return OwningToolbar.Manager;
                if (OwningMenu != null) return OwningMenu.Manager;
                return null;
            }
            set { manager = value; }
        }

        public UltraToolbar OwningToolbar { get; internal set; }
        public PopupMenuTool OwningMenu { get; internal set; }
        public PopupMenuTool OwnerPopupMenu { get { return OwningMenu; } }
        public bool OwnerIsMenu { get { return OwningMenu != null; } }
        public bool OwnerIsToolbar { get { return OwningToolbar != null; } }

        /// <summary>The manager's tool with this key, which holds the shared state; the tool itself when it is that one.</summary>
        public ToolBase RootTool
        {
            get
            {
                UltraToolbarsManager owner = Manager;
                if (owner != null && owner.Tools.Exists(Key)) return owner.Tools[Key];
                return this;
            }
        }

        public bool IsRootTool { get { return RootTool == this; } }

        public SharedProps SharedProps { get { return RootTool == this ? sharedProps : RootTool.SharedProps; } }

        /// <summary>The shared properties the designer writes, before the tool is placed.</summary>
        public SharedProps SharedPropsInternal { get { return sharedProps; } }

        public InstanceProps InstanceProps { get { return instanceProps; } }

        /// <summary>Whether the tool shows (its shared visibility and this instance's).</summary>
        public bool VisibleResolved { get { return SharedProps.Visible && instanceProps.Visible; } }
        public bool EnabledResolved { get { return SharedProps.Enabled; } }

        public string CaptionResolved { get { return instanceProps.Caption ?? SharedProps.Caption ?? Key; } }

        private Control control;
        /// <summary>The tool's control; where none is set, the one its ControlName names (a control container's).</summary>
        public Control Control { get { return control ?? NamedControl(); } set { control = value; } }

        internal virtual Control NamedControl() { return null; }
        public bool IsActiveTool { get; internal set; }

        public Image GetImage()
        {
            UltraToolbarsManager owner = Manager;
            Appearance appearance = instanceProps.AppearancesSmall.Appearance.Image != null ? instanceProps.AppearancesSmall.Appearance : SharedProps.AppearancesSmall.Appearance;
            return appearance.GetImage(owner == null ? null : owner.ImageListSmall);
        }

        /// <summary>Clicks the tool as the user would: ToolClick is raised.</summary>
        public virtual void PerformClick()
        {
            UltraToolbarsManager owner = Manager;
            if (owner != null && SharedProps.Enabled) owner.RaiseToolClick(this);
        }

        /// <summary>A new instance of this tool, for another toolbar or menu.</summary>
        public abstract ToolBase Clone(bool cloneNewInstance);

        public ToolBase Clone()
        {
            return Clone(true);
        }

        internal abstract ToolStripItem CreateItem(bool inMenu);

        public string ForceApplyResources { get; set; }
        /// <summary>The object that owns this tool: its toolbar, menu or manager.</summary>
        public object Owner { get { return (object)OwningToolbar ?? (object)OwningMenu ?? Manager; } }
        /// <summary>Raised when this tool is clicked, besides the manager's ToolClick.</summary>
        public event ToolClickEventHandler ToolClick;
        public event BeforeToolDropdownEventHandler BeforeToolDropdown;
        internal void RaiseOwnClick(ToolClickEventArgs e) { ToolClick?.Invoke(this, e); }
        internal bool RaiseOwnDropdown(BeforeToolDropdownEventArgs e) { BeforeToolDropdown?.Invoke(this, e); return !e.Cancel; }
    }
}
