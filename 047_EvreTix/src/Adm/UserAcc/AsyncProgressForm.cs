using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTix.Adm.UserAcc
{
    /// <summary>
    /// The progress window of a long save that runs on its own worker (FormEditRolesForUsers' save of a role's
    /// accesses): a header, a line about the part being saved, a status line and the progress bar. The caller
    /// subscribes the worker's DoWork and RunWorkerCompleted, starts it with RunBackgroundWorker (the window is shown
    /// modally until the caller closes it) and changes the texts from the worker through the three Set...D delegates.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class AsyncProgressForm : Form
    {
        public readonly BackgroundWorker backgroundWorker1 = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
        public readonly ProgressBar progress = new ProgressBar { Location = new Point(12, 64), Size = new Size(396, 20) };
        private readonly Label _LabelInfo = new Label { Location = new Point(12, 12), Size = new Size(396, 20) };
        private readonly Label _LabelStatus = new Label { Location = new Point(12, 36), Size = new Size(396, 20) };

        /// <summary>Sets the window's header.</summary>
        public readonly Action<string> SetFormHeaderTextD;
        /// <summary>Sets the line about the part being saved.</summary>
        public readonly Action<string> SetLabelInfoTextD;
        /// <summary>Sets the status line (how many of how many).</summary>
        public readonly Action<string> SetLabelStatusTextD;

        public AsyncProgressForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 96);
            Controls.Add(_LabelInfo);
            Controls.Add(_LabelStatus);
            Controls.Add(progress);
            SetFormHeaderTextD = text => Text = text;
            SetLabelInfoTextD = text => _LabelInfo.Text = text;
            SetLabelStatusTextD = text => _LabelStatus.Text = text;
        }

        /// <summary>Starts the worker and shows the window until the caller closes it (on the worker's completion).</summary>
        public void RunBackgroundWorker()
        {
            if (!backgroundWorker1.IsBusy)
                backgroundWorker1.RunWorkerAsync();
            if (!Visible)
                ShowDialog();
        }

        /// <summary>Asks a running worker to stop.</summary>
        public void StopBackgroundWorker()
        {
            if (backgroundWorker1.IsBusy)
                backgroundWorker1.CancelAsync();
        }
    }
}
