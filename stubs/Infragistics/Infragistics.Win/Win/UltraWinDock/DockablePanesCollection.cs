// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.DockablePanesCollection): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
    public class DockablePanesCollection : KeyedSubObjectsCollection<DockablePaneBase>
    {
        private readonly DockAreaPane area;

        internal DockablePanesCollection(DockAreaPane area)
        {
            this.area = area;
        }

        public override int Add(DockablePaneBase pane)
        {
            pane.DockAreaPane = area;
            return base.Add(pane);
        }

        public void AddRange(DockablePaneBase[] panes)
        {
            foreach (DockablePaneBase pane in panes) Add(pane);
        }
    }
}
