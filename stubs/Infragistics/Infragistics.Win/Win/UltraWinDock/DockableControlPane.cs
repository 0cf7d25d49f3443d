// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.DockableControlPane): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>A pane that shows a control; pinned it docks at its side, unpinned it hides.</summary>
    public class DockableControlPane : DockablePaneBase
    {
        private bool pinned = true;

        public DockableControlPane() { }

        public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex)
        {
            Id = id;
        }

        public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex, Guid unknown, int index)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
        public Control Control { get; set; }
        public Rectangle OriginalControlBounds { get; set; }

        public bool Pinned
        {
            get { return pinned; }
            set { pinned = value; OnVisibilityChanged(); }
        }

        protected override void OnVisibilityChanged()
        {
            Control window = Control == null ? null : Control.Parent as DockableWindow;
            Control host = window ?? Control;
            if (host != null) host.Visible = !Closed;
            if (window != null && window.Parent is WindowDockingArea) ((WindowDockingArea)window.Parent).ShowPanes();
        }

        public string TextTab { get; set; }
        public void Pin() { Pinned = true; }
        public void Unpin() { Pinned = false; }

        /// <summary>Slides an unpinned pane out: its control is shown and brought to the front, over the host beside its side's tabs.</summary>
        public void Flyout()
        {
            Control window = Control == null ? null : Control.Parent as DockableWindow;
            Control host = window ?? Control;
            if (host == null) return;
            host.Visible = true;
            host.BringToFront();
            if (window != null && window.Parent is AutoHideControl) ((AutoHideControl)window.Parent).Slide(window, this);
        }
    }
}
