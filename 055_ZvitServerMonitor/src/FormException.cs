using System;
using System.Windows.Forms;

namespace ZvitServerMonitor
{
    /// <summary>
    /// Shows an error of the monitor: its message, and its details below.
    /// </summary>
    public class FormException : Form
    {
        private TextBox tbDetails;
        private Label lblMessage;
        private Button btOk;

        public FormException(Exception ex)
        {
            Text = Properties.Resources.AppTitle;
            Width = 520;
            Height = 300;
            StartPosition = FormStartPosition.CenterParent;
            lblMessage = new Label { Text = ex.Message, Dock = DockStyle.Top, Height = 48, Padding = new Padding(8) };
            tbDetails = new TextBox { Text = ex.ToString(), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
            btOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(tbDetails);
            Controls.Add(btOk);
            Controls.Add(lblMessage);
            AcceptButton = btOk;
        }

        /// <summary>
        /// Shows the error over the main window, on its thread when called from another one (the update timer's).
        /// </summary>
        public static void ShowException(Exception ex)
        {
            Control owner = Globals.MainMonitorWindow as Control;
            if (owner != null && owner.IsHandleCreated && owner.InvokeRequired)
            {
                owner.Invoke(new Action<Exception>(ShowException), ex);
                return;
            }
            using (FormException form = new FormException(ex))
                form.ShowDialog(owner);
        }
    }
}
