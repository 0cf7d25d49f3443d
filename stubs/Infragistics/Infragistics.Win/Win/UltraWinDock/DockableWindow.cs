// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.DockableWindow): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>The window that holds one pane's control.</summary>
    public class DockableWindow : DockingAreaControlBase
    {

        public DockableControlPane Pane { get; set; }
    }
}
