// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.UltraToolbarsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    public class UltraToolbarsCollection : KeyedSubObjectsCollection<UltraToolbar>
    {
        private readonly UltraToolbarsManager manager;

        internal UltraToolbarsCollection(UltraToolbarsManager manager)
        {
            this.manager = manager;
        }

        public override int Add(UltraToolbar toolbar)
        {
            toolbar.Manager = manager;
            int index = base.Add(toolbar);
            manager.Rebuild();
            return index;
        }

        public UltraToolbar AddToolbar(string key)
        {
            UltraToolbar toolbar = new UltraToolbar(key);
            Add(toolbar);
            return toolbar;
        }

        public void AddRange(UltraToolbar[] toolbars)
        {
            foreach (UltraToolbar toolbar in toolbars) Add(toolbar);
        }
    }
}
