// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.UltraExpandableGroupBox): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    /// <summary>A group box that folds to its header; its controls are in the panel.</summary>
    public class UltraExpandableGroupBox : UltraGroupBox
    {
        private bool expanded = true;
        private int expandedHeight;
        private UltraExpandableGroupBoxPanel panel = new UltraExpandableGroupBoxPanel { Dock = DockStyle.Fill };
        private readonly CheckBox toggle = new CheckBox { Appearance = System.Windows.Forms.Appearance.Button, Text = "-", Size = new Size(18, 16), Checked = true };

        public UltraExpandableGroupBox()
        {
            Controls.Add(panel);
            toggle.Location = new Point(2, 0);
            toggle.CheckedChanged += delegate { Expanded = toggle.Checked; };
            Controls.Add(toggle);
            toggle.BringToFront();
        }

        public UltraExpandableGroupBoxPanel Panel { get { return panel; } }

        /// <summary>A panel added among the controls (as designer code adds the box's panel) is the box's panel, in place of
        /// the empty one made with the box (which lay over it).</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            UltraExpandableGroupBoxPanel added = e.Control as UltraExpandableGroupBoxPanel;
            if (added == null || added == panel) return;
            UltraExpandableGroupBoxPanel made = panel;
            panel = added;
            panel.Dock = DockStyle.Fill;
            panel.Visible = expanded;
            Controls.Remove(made);
            made.Dispose();
        }
        public Size ExpandedSize { get; set; }
        public ExpansionIndicator ExpansionIndicator { get; set; }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                ExpandedStateChanging?.Invoke(this, new CancelEventArgs());
                expanded = value;
                toggle.Checked = value;
                toggle.Text = value ? "-" : "+";
                panel.Visible = value;
                if (!value) { expandedHeight = Height; Height = 20; }
                else if (expandedHeight > 0) Height = expandedHeight;
                ExpandedStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event CancelEventHandler ExpandedStateChanging;
        public event EventHandler ExpandedStateChanged;
    }
}
