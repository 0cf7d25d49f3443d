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

        private DockableControlPane pane;

        /// <summary>The pane shown in this window: unless set, the owner's pane whose control the window holds (as the
        /// designer lays them out).</summary>
        public DockableControlPane Pane
        {
            get
            {
                if (pane == null && Owner != null)
                    foreach (DockableControlPane p in Owner.ControlPanes)
                        if (p.Control != null && Controls.Contains(p.Control))
                            return pane = p;
                return pane;
            }
            set { pane = value; }
        }
    }
}
