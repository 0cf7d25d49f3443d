namespace EvreTix.Doc
{
    partial class UCStatusProgress
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.upbCurr = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ubShowPanel = new Infragistics.Win.Misc.UltraButton();
            SuspendLayout();
            // 
            // upbCurr
            // 
            this.upbCurr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.upbCurr.Location = new System.Drawing.Point(3, 3);
            this.upbCurr.Name = "upbCurr";
            this.upbCurr.Size = new System.Drawing.Size(180, 21);
            this.upbCurr.TabIndex = 0;
            this.upbCurr.Text = "Друк документів: [Value]/[Maximum]";
            // 
            // ubShowPanel
            // 
            this.ubShowPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::EvreTix.Properties.Resources.arrow_up;
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.ubShowPanel.Appearance = appearance5;
            this.ubShowPanel.Location = new System.Drawing.Point(189, 3);
            this.ubShowPanel.Name = "ubShowPanel";
            this.ubShowPanel.Size = new System.Drawing.Size(31, 21);
            this.ubShowPanel.TabIndex = 1;
            this.ubShowPanel.Click += new System.EventHandler(this.ubShowPanel_Click);
            // 
            // UCStatusProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ubShowPanel);
            this.Controls.Add(this.upbCurr);
            this.MaximumSize = new System.Drawing.Size(450, 100);
            this.Name = "UCStatusProgress";
            this.Size = new System.Drawing.Size(223, 27);
            ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar upbCurr;
        private Infragistics.Win.Misc.UltraButton ubShowPanel;
    }
}
