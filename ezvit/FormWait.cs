using System;
using System.Drawing;
using System.Windows.Forms;

namespace ezvit
{
    /// <summary>
    /// The wait and progress window of the main window: a caption, a progress bar (with a second
    /// one for combined progress) and, where the work can be stopped, a cancel button. The caption
    /// of a progress is its text, or its format filled with the current step and the count. The main window hands out
    /// its Body, a user control (the callers refresh the wait as one: `(wait as UserControl).Refresh()`).
    /// </summary>
    public class FormWait : Form
    {
        private readonly Label lblCaption = new Label { Dock = DockStyle.Top, Height = 36, TextAlign = ContentAlignment.MiddleCenter };
        private readonly ProgressBar pbMain = new ProgressBar { Dock = DockStyle.Top, Height = 18 };
        private readonly ProgressBar pbSub = new ProgressBar { Dock = DockStyle.Top, Height = 12 };
        public readonly UserControl Body = new UserControl { Dock = DockStyle.Fill };
        private readonly string _Text;
        private readonly string _Format;

        public FormWait(string text, string format, int max, bool progress, bool combined, EventHandler cancel)
        {
            _Text = text;
            _Format = format;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            TopMost = true;
            Padding = new Padding(8);
            ClientSize = new Size(360, 50);
            Controls.Add(Body);

            if (cancel != null)
            {
                var btnCancel = new Button { Text = "Скасувати", Dock = DockStyle.Bottom };
                btnCancel.Click += cancel;
                Body.Controls.Add(btnCancel);
                Height += btnCancel.Height;
            }
            if (combined)
            {
                Body.Controls.Add(pbSub);
                Height += pbSub.Height;
            }
            if (progress)
            {
                pbMain.Maximum = Math.Max(max, 1);
                Body.Controls.Add(pbMain);
                Height += pbMain.Height;
            }
            Body.Controls.Add(lblCaption);
            lblCaption.Text = text;
        }

        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        public bool CaptionVisible
        {
            get { return lblCaption.Visible; }
            set { lblCaption.Visible = value; }
        }

        public void UpdateProgress(int max, int current, string text)
        {
            SetBar(pbMain, max, current);
            if (text != null)
                lblCaption.Text = text;
            else if (!string.IsNullOrEmpty(_Format))
                lblCaption.Text = _Text + " " + string.Format(_Format, current, max);
            Refresh();
        }

        public void UpdateProgressSub(int max, int current)
        {
            SetBar(pbSub, max, current);
            pbSub.Refresh();
        }

        private static void SetBar(ProgressBar bar, int max, int current)
        {
            bar.Maximum = Math.Max(max, 1);
            bar.Value = Math.Max(0, Math.Min(current, bar.Maximum));
        }
    }
}
