// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.DockAreaPane): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>The panes docked at one side.</summary>
    public class DockAreaPane : DockablePaneBase
    {
        /// <summary>
        /// The id is not kept in this stub, whereas Infragistics gives the dock area that id.
        /// </summary>
        public DockAreaPane(DockedLocation location, Guid id)
        {
            DockedLocation = location;
            Panes = new DockablePanesCollection(this);
        }

        public DockAreaPane(DockedLocation location) : this(location, Guid.NewGuid()) { }

        public DockedLocation DockedLocation { get; set; }
        public DockablePanesCollection Panes { get; private set; }
        public Guid DockedBefore { get; set; }
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public Point FloatingLocation { get; set; }
        internal UltraDockManager OwnerManager;
        public new UltraDockManager Manager { get { return OwnerManager; } }
    }
}
