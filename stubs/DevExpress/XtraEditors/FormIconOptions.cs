// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>The icon of a form.</summary>
    public class FormIconOptions
    {
        private readonly Form form;

        public FormIconOptions(Form form)
        {
            this.form = form;
        }

        public Icon Icon
        {
            get { return form.Icon; }
            set { form.Icon = value; }
        }
    }
}
