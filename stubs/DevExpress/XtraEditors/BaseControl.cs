// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>The base of the editors and buttons: a plain control with a style controller and a tooltip controller.</summary>
    public class BaseControl : Control
    {
        private ToolTipController toolTipController;

        public IStyleController StyleController { get; set; }

        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set
            {
                toolTipController?.Detach(this);
                toolTipController = value;
                toolTipController?.Attach(this);
            }
        }
    }
}
