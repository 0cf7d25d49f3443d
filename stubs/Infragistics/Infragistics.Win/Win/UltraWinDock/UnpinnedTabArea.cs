// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.UnpinnedTabArea): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>The strip of tabs of the unpinned panes at a side.</summary>
    public class UnpinnedTabArea : DockingAreaControlBase
    {
    }
}
