// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.UltraDockManager): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>Holds the dock areas and their panes; the designer places the panes' controls in docking areas.</summary>
    public class UltraDockManager : Component, ISupportInitialize
    {
        public UltraDockManager()
        {
            DockAreas = new DockAreasCollection(this);
        }

        public UltraDockManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public DockAreasCollection DockAreas { get; private set; }
        public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
        public AnimationSpeed AnimationSpeed { get; set; }
        public int AutoHideDelay { get; set; }
        public CaptionStyle CaptionStyle { get; set; }
        public bool CompressUnpinnedTabs { get; set; }
        public DragIndicatorStyle DragIndicatorStyle { get; set; }
        public DragWindowStyle DragWindowStyle { get; set; }
        public Control HostControl { get; set; }
        public string SettingsKey { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowPinButton { get; set; }
        public bool ShowMaximizeButton { get; set; }
        public Infragistics.Win.UltraWinTabs.TabStyle UnpinnedTabStyle { get; set; }
        public UltraWinDockWindowStyle WindowStyle { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public bool Visible { get; set; } = true;
        public ImageList ImageList { get; set; }

        /// <summary>The pane with the key, in any dock area.</summary>
        public DockableControlPane this[string key]
        {
            get
            {
                foreach (DockAreaPane area in DockAreas)
                    foreach (DockablePaneBase pane in area.Panes)
                        if (pane is DockableControlPane && string.Equals(pane.Key, key, StringComparison.OrdinalIgnoreCase)) return (DockableControlPane)pane;
                return null;
            }
        }

        public DockableControlPane ControlPanes(string key) { return this[key]; }

        public void BeginInit() { }
        public void EndInit() { }

        public void PinAll()
        {
            foreach (DockAreaPane area in DockAreas)
                foreach (DockablePaneBase pane in area.Panes)
                    if (pane is DockableControlPane) ((DockableControlPane)pane).Pinned = true;
        }
    }
}
