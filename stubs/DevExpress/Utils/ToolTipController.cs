// A stand-in for the DevExpress library (DevExpress.Utils): only what the suite calls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Shows tooltips over the controls that name it: when the mouse rests on one, the handler of GetActiveObjectInfo supplies the text.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public int AutoPopDelay
        {
            get { return toolTip.AutoPopDelay; }
            set { toolTip.AutoPopDelay = value; }
        }

        /// <summary>Starts watching a control that names this controller.</summary>
        internal void Attach(Control control)
        {
            control.MouseHover += OnMouseHover;
        }

        internal void Detach(Control control)
        {
            control.MouseHover -= OnMouseHover;
            toolTip.SetToolTip(control, null);
        }

        private void OnMouseHover(object sender, System.EventArgs e)
        {
            Control control = (Control)sender;
            Point position = control.PointToClient(Control.MousePosition);
            ToolTipControllerGetActiveObjectInfoEventArgs args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, position);
            GetActiveObjectInfo?.Invoke(this, args);
            if (args.Info != null && !string.IsNullOrEmpty(args.Info.Text))
                toolTip.Show(args.Info.Text, control, position.X, position.Y + 20, AutoPopDelay);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
