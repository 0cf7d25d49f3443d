// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea): only the members the project calls.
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
    /// <summary>The strip at one side of the container that holds the toolbars docked there.</summary>
    public class UltraToolbarsDockArea : Panel
    {
        private UltraToolbarsManager manager;

        public UltraToolbarsDockArea()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return manager; }
            set
            {
                manager = value;
                if (value != null) value.RegisterDockArea(this);
            }
        }

        private DockedPosition dockedPosition;

        /// <summary>The side of the container the area docks to.</summary>
        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set
            {
                dockedPosition = value;
                Dock = value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right : value == DockedPosition.Bottom ? DockStyle.Bottom : DockStyle.Top;
            }
        }

        public override DockStyle Dock
        {
            get { return base.Dock; }
            set { base.Dock = value; }
        }

        internal void Show(List<ToolStrip> strips)
        {
            SuspendLayout();
            Controls.Clear();
            bool vertical = DockedPosition == DockedPosition.Left || DockedPosition == DockedPosition.Right;
            for (int i = strips.Count - 1; i >= 0; i--)
            {
                // Each toolbar gets its own row here, or its own column when docked left or right,
                // even where toolbars share a DockedRow. Infragistics puts toolbars with the same
                // DockedRow side by side.
                strips[i].Dock = vertical ? DockStyle.Left : DockStyle.Top;
                if (vertical) strips[i].LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                Controls.Add(strips[i]);
            }
            int extent = 0;
            foreach (ToolStrip strip in strips) extent += vertical ? strip.GetPreferredSize(Size.Empty).Width : strip.GetPreferredSize(Size.Empty).Height;
            if (vertical) Width = extent; else Height = extent;
            ResumeLayout(true);
        }

        public bool UseAppStyling { get; set; } = true;
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
    }
}
