using System.Windows.Forms;

namespace ZvitClientInterface
{
    /// <summary>
    /// The base form of the client's windows: scales with the screen's font and stays out of the
    /// task bar, owned by the main window.
    /// </summary>
    public class FormZBase : Form
    {
        public FormZBase()
        {
            AutoScaleMode = AutoScaleMode.Font;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
