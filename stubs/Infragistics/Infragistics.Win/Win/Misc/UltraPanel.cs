// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.UltraPanel): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    /// <summary>A panel whose children sit in its client area.</summary>
    public class UltraPanel : Panel
    {
        private readonly UltraPanelClientArea clientArea = new UltraPanelClientArea { Dock = DockStyle.Fill };
        private Appearance appearance;

        public UltraPanel()
        {
            Controls.Add(clientArea);
        }

        public UltraPanelClientArea ClientArea { get { return clientArea; } }

        /// <summary>The children sit in the client area: it is that area which scrolls to them.</summary>
        public override bool AutoScroll { get { return clientArea.AutoScroll; } set { clientArea.AutoScroll = value; } }

        /// <summary>The client area takes the panel's size at once, also while the panel's layout is suspended (as designer
        /// code sizes a panel after filling it, the anchored children measure their distances from the client area's
        /// size when its own layout resumes).</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            clientArea.Bounds = DisplayRectangle;
        }

        /// <summary>An auto-sized panel takes the size of its client area's children (the client area fills the panel).</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = Size.Empty;
            foreach (Control child in clientArea.Controls)
                size = new Size(Math.Max(size.Width, child.Right + child.Margin.Right), Math.Max(size.Height, child.Bottom + child.Margin.Bottom));
            return SizeFromClientSize(size);
        }

        /// <summary>A child added to the panel itself (as designer code adds some) shows over the client area.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != clientArea) clientArea.SendToBack();
        }

        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set
            {
                appearance = value;
                if (value == null) return;
                value.Changed += delegate { value.ApplyTo(this); };
                value.ApplyTo(this);
            }
        }

        public new UIElementBorderStyle BorderStyle { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }

        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(); }
        public Infragistics.Win.ScrollProperties VerticalScrollProperties { get { return new Infragistics.Win.ScrollProperties(clientArea.VerticalScroll); } }
        public Infragistics.Win.ScrollProperties HorizontalScrollProperties { get { return new Infragistics.Win.ScrollProperties(clientArea.HorizontalScroll); } }
        public Infragistics.Win.UltraWinScrollBar.ScrollBarLook ScrollBarLook { get; set; }
        public IUIElementDrawFilter DrawFilter { get; set; }
        /// <summary>Raised when the client area paints.</summary>
        public event PaintEventHandler PaintClient { add { clientArea.Paint += value; } remove { clientArea.Paint -= value; } }
        public event MouseEventHandler MouseClickClient { add { clientArea.MouseClick += value; } remove { clientArea.MouseClick -= value; } }
    }
}
