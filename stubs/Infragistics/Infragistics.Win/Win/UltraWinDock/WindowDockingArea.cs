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
    /// <summary>The strip at a side of the host where pinned panes dock; holding no shown pane's window, it takes no room.</summary>
    public class WindowDockingArea : DockingAreaControlBase
    {
        public WindowDockingArea()
        {
            Visible = false;
        }

        /// <summary>Shown while a window it holds shows a pane that is not closed.</summary>
        internal void ShowPanes()
        {
            bool shown = false;
            foreach (Control window in Controls)
            {
                DockableWindow dockable = window as DockableWindow;
                shown |= dockable == null || dockable.Pane == null || !dockable.Pane.Closed;
            }
            Visible = shown;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            ShowPanes();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            ShowPanes();
        }
    }
}
