// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.UltraToolbar): only the members the project calls.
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
    /// <summary>A toolbar (or the main menu bar) docked at one side of the manager's container.</summary>
    public class UltraToolbar : UltraToolbarBase
    {
        private bool visible = true;
        private DockedPosition dockedPosition;

        public UltraToolbar(string key) : base(key)
        {
            Tools = new ToolsCollection(null, this);
        }

        public UltraToolbarsManager Manager { get; internal set; }
        public UltraToolbarsManager ToolbarsManager { get { return Manager; } }
        public ToolsCollection Tools { get; private set; }
        public override ToolsCollection NonInheritedTools { get { return Tools; } }
        public string Text { get; set; }
        public bool IsMainMenuBar { get; set; }
        public int DockedRow { get; set; }
        public int DockedColumn { get; set; }
        /// <summary>
        /// This stub does not show a toolbar whose DockedPosition is not Top, Bottom, Left or
        /// Right, so these values go unused. Infragistics shows a floating toolbar at them.
        /// </summary>
        public Point FloatingLocation { get; set; }
        public Size FloatingSize { get; set; }
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
        public bool ShowInToolbarList { get; set; } = true;
        public int Index { get { return Manager == null ? -1 : Manager.Toolbars.IndexOf(this); } }

        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set { dockedPosition = value; if (Manager != null) Manager.Rebuild(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; if (Manager != null) Manager.Rebuild(); }
        }

        public bool IsStockToolbar { get; set; }
        public string KeyTip { get; set; }
    }
}
