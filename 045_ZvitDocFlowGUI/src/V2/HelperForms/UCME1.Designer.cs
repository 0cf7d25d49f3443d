namespace ZvitDocFlowGUI.V2.HelperForms
{
    partial class UCME1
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.lblCpt = new Infragistics.Win.Misc.UltraLabel();
            this.uteVal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.uteVal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCpt
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.lblCpt.Appearance = appearance1;
            this.lblCpt.AutoSize = true;
            this.lblCpt.Location = new System.Drawing.Point(0, 4);
            this.lblCpt.Margin = new System.Windows.Forms.Padding(4);
            this.lblCpt.Name = "lblCpt";
            this.lblCpt.Size = new System.Drawing.Size(26, 17);
            this.lblCpt.TabIndex = 0;
            this.lblCpt.Text = "Cpt";
            // 
            // uteVal
            // 
            this.uteVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uteVal.Location = new System.Drawing.Point(129, 4);
            this.uteVal.Margin = new System.Windows.Forms.Padding(4);
            this.uteVal.Name = "uteVal";
            this.uteVal.Size = new System.Drawing.Size(203, 24);
            this.uteVal.TabIndex = 3;
            // 
            // UCME1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblCpt);
            this.Controls.Add(this.uteVal);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCME1";
            this.Size = new System.Drawing.Size(336, 34);
            ((System.ComponentModel.ISupportInitialize)(this.uteVal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel lblCpt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteVal;
    }
}
