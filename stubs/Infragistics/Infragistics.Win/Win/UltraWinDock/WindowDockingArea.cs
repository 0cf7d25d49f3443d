// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.WindowDockingArea): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>The strip at a side of the host where pinned panes dock; holding no pane's window, it takes no room.</summary>
    public class WindowDockingArea : DockingAreaControlBase
    {
        public WindowDockingArea()
        {
            Visible = false;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            Visible = true;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            Visible = Controls.Count > 0;
        }
    }
}
