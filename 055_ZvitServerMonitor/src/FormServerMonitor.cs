/*
 * Checks every two seconds whether the server at RemoteServer answers, shows the result and
 * enables only the matching Start or Stop button. Start and Stop go through
 * ServiceControl.Execute, show a message for a failing return code, then read the state again. The
 * proxy button loads the user's proxy settings, lets the dialog edit them and saves them only on
 * OK. The updates button runs one tick of the update timer at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface;

namespace ZvitServerMonitor
{
    /// <summary>
    /// The monitor's main window: whether the application server at RemoteServer runs, its start and
    /// stop, the proxy settings, and the list of new update packages that the update timer finds.
    /// </summary>
    public class FormServerMonitor : Form
    {
        /// <summary>
        /// Poll period of the state timer; with a System.Windows.Forms timer each tick runs
        /// RefreshState on the window's own thread.
        /// </summary>
        private const int STATE_INTERVAL_MS = 2000;

        private Label lblServer;
        private Label lblState;
        private Button btStart;
        private Button btStop;
        private Button btProxy;
        private Button btPatches;
        private Timer tmState;

        public FormServerMonitor()
        {
            Text = ZvitMonitorHelper.GetCaptionText();
            ClientSize = new Size(420, 150);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;

            lblServer = new Label { Text = "Сервер " + Config.RemoteServer + ":", Location = new Point(12, 16), AutoSize = true };
            lblState = new Label { Location = new Point(220, 16), AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
            btStart = new Button { Text = "Запустити", Location = new Point(12, 56), Size = new Size(120, 28) };
            btStop = new Button { Text = "Зупинити", Location = new Point(144, 56), Size = new Size(120, 28) };
            btProxy = new Button { Text = "Проксі...", Location = new Point(12, 100), Size = new Size(120, 28) };
            btPatches = new Button { Text = "Оновлення", Location = new Point(144, 100), Size = new Size(120, 28) };
            btStart.Click += (s, e) => RunOperation(SControlOperId.Start);
            btStop.Click += (s, e) => RunOperation(SControlOperId.Stop);
            btProxy.Click += btProxy_Click;
            btPatches.Click += (s, e) => UpdaterTimer.TimerTick();
            Controls.AddRange(new Control[] { lblServer, lblState, btStart, btStop, btProxy, btPatches });

            tmState = new Timer { Interval = STATE_INTERVAL_MS };
            tmState.Tick += (s, e) => RefreshState();
            tmState.Start();
            // First look is taken at once, so the label and buttons are set before the first tick
            // two seconds later.
            RefreshState();
        }

        /// <summary>True when the server answered at the last look.</summary>
        public bool ServerRunning { get; private set; }

        /// <summary>
        /// Looks whether the server answers and shows it; the buttons follow.
        /// </summary>
        public void RefreshState()
        {
            ServerRunning = ServiceControl.IsServerRunning(Config.RemoteServer);
            lblState.Text = ServerRunning ? "працює" : "зупинено";
            lblState.ForeColor = ServerRunning ? Color.Green : Color.Red;
            // Exactly one of Start and Stop is enabled at a time, so a running server can only be
            // stopped and a stopped one only started.
            btStart.Enabled = !ServerRunning;
            btStop.Enabled = ServerRunning;
        }

        /// <summary>
        /// Shows the list of new update packages over this window (the update timer calls it on the first finding).
        /// </summary>
        public void InitUpdateForm(object sender, EventArgs e)
        {
            Form patches = (Form)sender;
            // Owner is set only on the first showing; the owned list then stays above this window
            // and is not set again on later findings.
            if (patches.Owner == null)
                patches.Owner = this;
            patches.Show();
            patches.BringToFront();
        }

        private void RunOperation(SControlOperId operId)
        {
            // NotFound gets a message chosen by the operation, Error a general one, and any other
            // code shows nothing.
            int ret = ServiceControl.Execute(operId);
            if (ret == SControlRetCode.NotFound)
                ZvitMonitorHelper.ShowMsg(this, operId == SControlOperId.Stop
                    ? "Сервер запущено не з цього монітора: зупиніть його там, де його запущено."
                    : "Програму сервера не знайдено в папці монітора.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (ret == SControlRetCode.Error)
                ZvitMonitorHelper.ShowMsg(this, "Не вдалося виконати операцію з сервером.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // State is read again after every outcome, so the buttons follow whatever the
            // operation did.
            RefreshState();
        }

        private void btProxy_Click(object sender, EventArgs e)
        {
            try
            {
                // The same settings object is passed to the dialog and, when it returns OK, to
                // SetUserProxy.
                UserProxyDesc settings = Globals.UserManager.GetUserProxy(Globals.UserID);
                if (FormProxySettings.ShowForm(settings) == DialogResult.OK)
                    Globals.UserManager.SetUserProxy(Globals.UserID, settings);
            }
            catch (Exception ex)
            {
                // A failure while reading, showing or saving the settings goes to the error window
                // instead of leaving the handler.
                FormException.ShowException(ex);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stopping the timer here keeps further ticks from calling RefreshState on a window
            // that has closed.
            tmState.Stop();
            base.OnFormClosed(e);
        }
    }
}
