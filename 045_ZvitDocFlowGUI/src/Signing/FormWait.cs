using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZvitDocFlowGUI
{
    /// <summary>A wait window shown while a background task runs; it closes itself when the task ends.</summary>
    public class FormWait : Form
    {
        private readonly Task _Task;

        public FormWait(Task task)
        {
            _Task = task;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(420, 60);
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            _Task.ContinueWith(t => BeginInvoke(new MethodInvoker(Close)));
        }
    }
}
