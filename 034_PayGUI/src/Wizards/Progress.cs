/*
 * Displays a small borderless window, centred on screen, holding one continuous progress bar. The
 * static helpers and the instance methods do the same work: create or show the form, set its range
 * and value, then close it. Closing also disposes the form, so an instance can't be shown again
 * after CloseProgress.
 */
using System;
using System.Windows.Forms;
using ZvitClientInterface;
using System.ComponentModel;
using Infragistics.Win.UltraWinProgressBar;

namespace PayGUI.Wizards
{
    public class Progress : FormZBase
    {
        private IContainer components;
        UltraProgressBar uProgress;


        public Progress()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.None;
        }

        // метод "в лоб"
        public static Progress  InitProgress(bool show)
        {
            Progress pb = new Progress();
            // With show false the form is returned hidden, and ShowProgress displays it later.
            if (show) pb.Show();
            return pb;
        }

        public static void ShowProgress(Progress progress)
        {
            progress.Show();
        }

        public static void CloseProgress(Progress progress)
        {
            // Close is called before Dispose, so the window is hidden first and then its resources
            // are freed.
            progress.Close();
            progress.Dispose();
        }

        public static void SetProgress(Progress progress, int max, int current)
        {
            progress.uProgress.Minimum = 0;
            progress.uProgress.Maximum = max;
            progress.uProgress.Value = current;
        }

        // рабочие методы
        public void ShowProgress()
        {
            this.Show();
        }
        public void CloseProgress()
        {
            this.Close();
            this.Dispose();
        }

        public void SetProgress(int max, int current)
        {
            // Values outside 0..max leave the bar unchanged; for example, max 10 with current 11
            // returns at once.
            if (current < 0 || current > max)
                return;
            uProgress.Minimum = 0;
            uProgress.Maximum = max;
            uProgress.Value = current;
        }

        #region ========== Core ==========

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uProgress = new UltraProgressBar();
            this.SuspendLayout();
            // 
            // uProgress
            // 
            this.uProgress.Location = new System.Drawing.Point(12, 12);
            this.uProgress.Name = "uProgress";
            this.uProgress.Size = new System.Drawing.Size(444, 28);
            this.uProgress.Step = 0;
            this.uProgress.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            this.uProgress.TabIndex = 0;
            this.uProgress.Text = "[Value]";
            // 
            // Progress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 52);
            this.Controls.Add(this.uProgress);
            this.Name = "Progress";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ProgressBar";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
