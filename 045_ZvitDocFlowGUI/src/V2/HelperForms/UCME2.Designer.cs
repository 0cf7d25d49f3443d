namespace ZvitDocFlowGUI.V2.HelperForms
{
    partial class UCME2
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.lblCpt = new Infragistics.Win.Misc.UltraLabel();
            this.uteVal1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteVal2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.uteVal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteVal2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCpt
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.lblCpt.Appearance = appearance1;
            this.lblCpt.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCpt.Location = new System.Drawing.Point(0, 0);
            this.lblCpt.Margin = new System.Windows.Forms.Padding(4);
            this.lblCpt.Name = "lblCpt";
            this.lblCpt.Size = new System.Drawing.Size(335, 25);
            this.lblCpt.TabIndex = 0;
            this.lblCpt.Text = "Cpt";
            // 
            // uteVal1
            // 
            appearance2.TextHAlignAsString = "Right";
            this.uteVal1.Appearance = appearance2;
            this.uteVal1.Location = new System.Drawing.Point(4, 32);
            this.uteVal1.Margin = new System.Windows.Forms.Padding(4);
            this.uteVal1.Name = "uteVal1";
            this.uteVal1.Size = new System.Drawing.Size(130, 24);
            this.uteVal1.TabIndex = 4;
            // 
            // uteVal2
            // 
            this.uteVal2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.TextHAlignAsString = "Right";
            this.uteVal2.Appearance = appearance3;
            this.uteVal2.Location = new System.Drawing.Point(201, 32);
            this.uteVal2.Margin = new System.Windows.Forms.Padding(4);
            this.uteVal2.Name = "uteVal2";
            this.uteVal2.Size = new System.Drawing.Size(130, 24);
            this.uteVal2.TabIndex = 5;
            // 
            // ultraLabel1
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance4;
            this.ultraLabel1.Location = new System.Drawing.Point(152, 28);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(15, 30);
            this.ultraLabel1.TabIndex = 7;
            this.ultraLabel1.Text = "—";
            // 
            // UCME2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.uteVal2);
            this.Controls.Add(this.uteVal1);
            this.Controls.Add(this.lblCpt);
            this.Controls.Add(this.ultraLabel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCME2";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.Size = new System.Drawing.Size(336, 62);
            ((System.ComponentModel.ISupportInitialize)(this.uteVal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteVal2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel lblCpt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteVal1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteVal2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    }
}
