// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.DockingAreaControlBase): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>A control the dock manager owns.</summary>
    public abstract class DockingAreaControlBase : Panel
    {
        public UltraDockManager Owner { get; set; }
    }
}
