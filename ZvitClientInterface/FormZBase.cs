using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZvitClientInterface
{
    /// <summary>
    /// The base form of the client's windows, of the suite's look: scales with the screen's font and stays out of the
    /// task bar, owned by the main window.
    /// </summary>
    public class FormZBase : XtraForm
    {
        public FormZBase()
        {
            AutoScaleMode = AutoScaleMode.Font;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
