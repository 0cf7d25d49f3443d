// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.AutoHideControl): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>The fly-out that shows an unpinned pane; it stays hidden here.</summary>
    public class AutoHideControl : DockingAreaControlBase
    {
        public AutoHideControl()
        {
            Visible = false;
        }
    }
}
