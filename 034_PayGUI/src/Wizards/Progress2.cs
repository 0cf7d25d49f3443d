/*
 * Shows a borderless form holding one progress bar, centred on the screen. Callers create it with
 * InitProgress or the constructor, update it with SetProgress and end it with CloseProgress, which
 * closes and disposes it, so an instance cannot be shown again afterwards. Each static method
 * performs its instance counterpart's steps on the form it is given.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinProgressBar;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace PayGUI.Wizards
{
    public class Progress2 : FormZBase
    {
        private IContainer components;

        private UltraProgressBar uProgress2;

        public Progress2()
        {
            InitializeComponent();
            base.FormBorderStyle = FormBorderStyle.None;
        }

        public static Progress2 InitProgress(bool show)
        {
            Progress2 progress = new Progress2();
            if (show)
            {
                progress.Show();
            }

            return progress;
        }

        public static void ShowProgress(Progress2 progress)
        {
            progress.Show();
        }

        public static void CloseProgress(Progress2 progress)
        {
            progress.Close();
            progress.Dispose();
        }

        /// <summary>
        /// Sets the range and the value with no range check of its own.
        /// </summary>
        public static void SetProgress(Progress2 progress, int max, int current)
        {
            progress.uProgress2.Minimum = 0;
            progress.uProgress2.Maximum = max;
            progress.uProgress2.Value = current;
        }

        public void ShowProgress()
        {
            Show();
        }

        /// <summary>
        /// The values 1, 2 and 3 pick the bar's text template. Any other value keeps the current
        /// text, which starts as "[Formatted]", and only shows the form.
        /// </summary>
        public void ShowProgress(short typeviwe)
        {
            switch (typeviwe)
            {
                case 1:
                    uProgress2.Text = "[Value]";
                    break;
                case 2:
                    uProgress2.Text = string.Empty;
                    break;
                case 3:
                    uProgress2.Text = "[percent]";
                    break;
            }

            Show();
        }

        public void CloseProgress()
        {
            Close();
            Dispose();
        }

        /// <summary>
        /// Ignores the call when current is below 0 or above max, so max 10 with current 11 leaves
        /// the bar unchanged. Minimum and Maximum are set before Value, so Value is applied within
        /// the new range.
        /// </summary>
        public void SetProgress(int max, int current)
        {
            if (current >= 0 && current <= max)
            {
                uProgress2.Minimum = 0;
                uProgress2.Maximum = max;
                uProgress2.Value = current;
            }
        }

        public void SetProgress(int max, int current, string text)
        {
            if (current >= 0 && current <= max)
            {
                uProgress2.Minimum = 0;
                uProgress2.Maximum = max;
                uProgress2.Value = current;
                uProgress2.Text = text;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            uProgress2 = new UltraProgressBar();
            SuspendLayout();
            uProgress2.Location = new Point(0, 0);
            uProgress2.Margin = new Padding(0);
            uProgress2.Name = "uProgress2";
            uProgress2.Size = new Size(464, 28);
            uProgress2.Step = 0;
            uProgress2.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            uProgress2.TabIndex = 0;
            uProgress2.Text = "[Formatted]";
            uProgress2.UseWaitCursor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoSize = true;
            base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            base.ClientSize = new Size(465, 29);
            Controls.Add(uProgress2);
            base.Name = "Progress2";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Text = "ProgressBar";
            base.TransparencyKey = Color.Transparent;
            base.UseWaitCursor = true;
            base.ResumeLayout(false);
        }
    }
}
