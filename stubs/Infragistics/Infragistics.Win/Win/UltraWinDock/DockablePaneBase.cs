// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.DockablePaneBase): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>A pane of a dock manager.</summary>
    public abstract class DockablePaneBase : KeyedSubObjectBase
    {
        private bool closed;

        public string Text { get; set; }
        public Size Size { get; set; }
        public Size MinimumSize { get; set; }
        public Size FlyoutSize { get; set; }
        public DockAreaPane DockAreaPane { get; internal set; }
        public UltraDockManager Manager { get { return DockAreaPane == null ? null : DockAreaPane.Manager; } }
        public PaneSettings Settings { get; } = new PaneSettings();

        public bool Closed
        {
            get { return closed; }
            set { closed = value; OnVisibilityChanged(); }
        }

        public bool IsVisible { get { return !closed; } }

        public void Close() { Closed = true; }
        public void Show() { Closed = false; }
        /// <summary>
        /// Activate here only reopens the pane, unlike Infragistics, where it also makes the pane
        /// the active one.
        /// </summary>
        public void Activate() { Closed = false; }

        protected virtual void OnVisibilityChanged() { }
    }
}
