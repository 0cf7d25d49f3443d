/*
 * A progress panel that shows a caption above a bar, updated by callers from any thread. Caption
 * marshals off-thread writes through UpdateCaption. UpdateProgress forwards range, value and text
 * to the UCProgress passed in. Each update calls Application.DoEvents so the control repaints
 * while the caller holds the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTix.ArchiveMngr
{
    public class UCProgress : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar;
        private Infragistics.Win.Misc.UltraLabel lblWait;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;

        public string Caption
        {
            set
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks until the UI thread runs UpdateCaption, which receives the
                    // caption as sender.
                    this.Invoke(new EventHandler(UpdateCaption), new object[] { value, EventArgs.Empty });
                    return;
                }
                lblWait.Text = value;
                Application.DoEvents();
            }
        }

        public UCProgress()
        {
            InitializeComponent();
        }

        public void SetProgress(int max, int current)
        {
            // Minimum is always 0 and the range is set before Value; for example, max 10 and
            // current 4 fill the bar 40%.
            ultraProgressBar.Minimum = ultraProgressBar.Minimum = 0;
            ultraProgressBar.Maximum = ultraProgressBar.Maximum = max;
            ultraProgressBar.Value = current;
            Application.DoEvents();
        }

        public void UpdateProgress(object wait, int max, int current, string text)
        {
            // The update goes to the control passed as wait, not to this instance; null or a
            // non-UCProgress object does nothing, and empty text keeps the old caption.
            if (wait == null)
                return;
            UCProgress u = wait as UCProgress;

            if (u != null)
            {
                u.SetProgress(max, current);
                if (!string.IsNullOrEmpty(text))
                    u.Caption = text;
            }
        }

        public void UpdateCaption(object sender, EventArgs e)
        {
            // The caption arrives as sender so this fits EventHandler for Invoke; a null sender
            // clears the label.
            lblWait.Text = sender == null ? null : sender.ToString();
            Application.DoEvents();
        }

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblWait = new Infragistics.Win.Misc.UltraLabel();
            this.ultraProgressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lblWait);
            this.panel1.Controls.Add(this.ultraProgressBar);
            this.panel1.Location = new System.Drawing.Point(6, 5);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(588, 53);
            this.panel1.TabIndex = 0;
            // 
            // lblWait
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.lblWait.Appearance = appearance1;
            this.lblWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWait.Location = new System.Drawing.Point(3, 3);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(582, 24);
            this.lblWait.TabIndex = 17;
            // 
            // ultraProgressBar
            // 
            this.ultraProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraProgressBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraProgressBar.Location = new System.Drawing.Point(3, 27);
            this.ultraProgressBar.Name = "ultraProgressBar";
            this.ultraProgressBar.Size = new System.Drawing.Size(582, 23);
            this.ultraProgressBar.TabIndex = 16;
            this.ultraProgressBar.Text = "[Formatted]";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.panel1);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(600, 64);
            this.ultraGroupBox1.TabIndex = 18;
            // 
            // UCProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "UCProgress";
            this.Size = new System.Drawing.Size(600, 64);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
