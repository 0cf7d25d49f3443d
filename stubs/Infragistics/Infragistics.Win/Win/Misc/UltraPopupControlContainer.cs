// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.UltraPopupControlContainer): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    /// <summary>Shows a control as a pop-up under a point or another control.</summary>
    public class UltraPopupControlContainer : Component
    {
        private ToolStripDropDown dropDown;

        public UltraPopupControlContainer() { }

        public UltraPopupControlContainer(IContainer container)
        {
            container.Add(this);
        }

        public Control PopupControl { get; set; }
        public bool IsDisplayed { get { return dropDown != null && dropDown.Visible; } }

        public event CancelEventHandler Opening;
        public event EventHandler Closed;

        public void Show()
        {
            Show(Cursor.Position);
        }

        public void Show(Control owner)
        {
            Show(owner.PointToScreen(new Point(0, owner.Height)));
        }

        public void Show(Point location)
        {
            if (PopupControl == null) return;
            CancelEventArgs args = new CancelEventArgs();
            Opening?.Invoke(this, args);
            if (args.Cancel) return;
            // the control waits hidden on its form (its designer hides it) until it drops down
            PopupControl.Visible = true;
            dropDown = new ToolStripDropDown { AutoSize = true, Padding = Padding.Empty };
            var host = new ToolStripControlHost(PopupControl) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = PopupControl.Size };
            dropDown.Items.Add(host);
            dropDown.Closed += delegate { Closed?.Invoke(this, EventArgs.Empty); };
            dropDown.Show(location);
            // the host leaves the control where its form placed it: onto the host's place in the drop-down
            PopupControl.Location = host.Bounds.Location;
        }

        public void Close()
        {
            if (dropDown != null) dropDown.Close();
        }

        public Size PreferredDropDownSize { get; set; }
    }
}
