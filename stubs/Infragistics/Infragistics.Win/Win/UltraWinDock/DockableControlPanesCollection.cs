// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.DockableControlPanesCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>The control panes of a dock manager, in all its dock areas, found by key.</summary>
    public class DockableControlPanesCollection : IEnumerable<DockableControlPane>
    {
        private readonly UltraDockManager manager;

        internal DockableControlPanesCollection(UltraDockManager manager)
        {
            this.manager = manager;
        }

        public DockableControlPane this[string key]
        {
            get { return manager[key]; }
        }

        public bool Exists(string key)
        {
            return manager[key] != null;
        }

        public IEnumerator<DockableControlPane> GetEnumerator()
        {
            foreach (DockAreaPane area in manager.DockAreas)
                foreach (DockablePaneBase pane in area.Panes)
                    if (pane is DockableControlPane) yield return (DockableControlPane)pane;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
