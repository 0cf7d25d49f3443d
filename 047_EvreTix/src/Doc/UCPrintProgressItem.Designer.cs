namespace EvreTix.Doc
{
    partial class UCPrintProgressItem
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
            this.ubCancel = new Infragistics.Win.Misc.UltraButton();
            this.lblDocName = new Infragistics.Win.Misc.UltraLabel();
            this.prgs = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.upSub1 = new Infragistics.Win.Misc.UltraPanel();
            upSub1.ClientArea.SuspendLayout();
            upSub1.SuspendLayout();
            SuspendLayout();
            // 
            // ubCancel
            // 
            this.ubCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.ubCancel.AutoSize = true;
            this.ubCancel.Location = new System.Drawing.Point(3, 3);
            this.ubCancel.MinimumSize = new System.Drawing.Size(20, 20);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.Size = new System.Drawing.Size(22, 24);
            this.ubCancel.TabIndex = 2;
            this.ubCancel.Text = "X";
            this.ubCancel.Click += new System.EventHandler(this.ubCancel_Click);
            // 
            // lblDocName
            // 
            this.lblDocName.AutoSize = true;
            this.lblDocName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDocName.Location = new System.Drawing.Point(1, 1);
            this.lblDocName.Name = "lblDocName";
            this.lblDocName.Padding = new System.Drawing.Size(1, 1);
            this.lblDocName.Size = new System.Drawing.Size(220, 16);
            this.lblDocName.TabIndex = 1;
            this.lblDocName.Text = "-";
            // 
            // prgs
            // 
            this.prgs.Dock = System.Windows.Forms.DockStyle.Top;
            this.prgs.Location = new System.Drawing.Point(1, 17);
            this.prgs.Name = "prgs";
            this.prgs.Size = new System.Drawing.Size(220, 18);
            this.prgs.TabIndex = 0;
            this.prgs.Text = "Друк сторінок: [Value]/[Maximum]";
            this.prgs.LocationChanged += new System.EventHandler(this.prgs_LocationChanged);
            // 
            // upSub1
            // 
            // 
            // upSub1.ClientArea
            // 
            this.upSub1.ClientArea.Controls.Add(this.ubCancel);
            this.upSub1.Dock = System.Windows.Forms.DockStyle.Right;
            this.upSub1.Location = new System.Drawing.Point(221, 1);
            this.upSub1.Name = "upSub1";
            this.upSub1.Size = new System.Drawing.Size(28, 217);
            this.upSub1.TabIndex = 3;
            // 
            // UCPrintProgressItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.prgs);
            this.Controls.Add(this.lblDocName);
            this.Controls.Add(this.upSub1);
            this.Name = "UCPrintProgressItem";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(250, 219);
            upSub1.ClientArea.ResumeLayout(false);
            upSub1.ClientArea.PerformLayout();
            upSub1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Infragistics.Win.Misc.UltraLabel lblDocName;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar prgs;
        private Infragistics.Win.Misc.UltraPanel upSub1;
        private Infragistics.Win.Misc.UltraButton ubCancel;
    }
}
