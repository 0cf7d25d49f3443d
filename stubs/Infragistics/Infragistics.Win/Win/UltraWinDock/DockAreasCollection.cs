// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.DockAreasCollection): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
    public class DockAreasCollection : List<DockAreaPane>
    {
        private readonly UltraDockManager manager;

        internal DockAreasCollection(UltraDockManager manager)
        {
            this.manager = manager;
        }

        public new void Add(DockAreaPane area)
        {
            area.OwnerManager = manager;
            base.Add(area);
        }

        public new void AddRange(IEnumerable<DockAreaPane> areas)
        {
            foreach (DockAreaPane area in areas) Add(area);
        }
    }
}
