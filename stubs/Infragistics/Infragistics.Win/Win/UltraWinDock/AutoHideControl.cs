// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.AutoHideControl): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>The fly-out that shows an unpinned pane over its host, beside the strip of tabs of the pane's side; hidden until a pane slides out.</summary>
    public class AutoHideControl : DockingAreaControlBase
    {
        public AutoHideControl()
        {
            Visible = false;
        }

        internal void Slide(Control window, DockableControlPane pane)
        {
            foreach (Control other in Controls) other.Visible = other == window;
            window.Dock = DockStyle.Fill;
            Control strip = Parent.Controls.OfType<UnpinnedTabArea>().First(a => "Docked" + a.Dock == pane.DockAreaPane.DockedLocation.ToString());
            int width = pane.FlyoutSize.Width > 0 ? pane.FlyoutSize.Width : window.Width;
            Bounds = new Rectangle(strip.Dock == DockStyle.Left ? strip.Right : strip.Left - width, strip.Top, width, strip.Height);
            Visible = true;
            BringToFront();
        }
    }
}
