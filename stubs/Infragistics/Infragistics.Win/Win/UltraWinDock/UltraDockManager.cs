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

        /// <summary>The control panes of every dock area.</summary>
        public DockableControlPanesCollection ControlPanes
        {
            get { return new DockableControlPanesCollection(this); }
        }

        public void BeginInit() { }
        public void EndInit() { }

        public void PinAll()
        {
            foreach (DockAreaPane area in DockAreas)
                foreach (DockablePaneBase pane in area.Panes)
                    if (pane is DockableControlPane) ((DockableControlPane)pane).Pinned = true;
        }

        public Color DragWindowColor { get; set; }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        /// <summary>Writes the panes' keys with their pinned and closed states as XML.</summary>
        public void SaveAsXML(string fileName)
        {
            // Only each control pane's key, pinned state and closed state are written, unlike
            // Infragistics, which saves the whole dock layout, including sizes and dock positions.
            System.Xml.Linq.XElement root = new System.Xml.Linq.XElement("DockManager");
            foreach (DockAreaPane area in DockAreas)
                foreach (DockablePaneBase pane in area.Panes)
                    if (pane is DockableControlPane)
                        root.Add(new System.Xml.Linq.XElement("Pane", new System.Xml.Linq.XAttribute("Key", pane.Key ?? string.Empty),
                        new System.Xml.Linq.XAttribute("Pinned", ((DockableControlPane)pane).Pinned), new System.Xml.Linq.XAttribute("Closed", pane.Closed)));
            root.Save(fileName);
        }
        /// <summary>Reads the panes' states written by SaveAsXML.</summary>
        public void LoadFromXML(string fileName)
        {
            // Only files in this stub's own format can be read, and only the pinned and closed
            // states of panes found by key are restored; Infragistics restores the whole saved
            // layout.
            System.Xml.Linq.XElement root = System.Xml.Linq.XElement.Load(fileName);
            foreach (System.Xml.Linq.XElement element in root.Elements("Pane"))
            {
                DockableControlPane pane = this[(string)element.Attribute("Key")];
                if (pane == null) continue;
                pane.Pinned = (bool)element.Attribute("Pinned");
                pane.Closed = (bool)element.Attribute("Closed");
            }
        }
    }
}
