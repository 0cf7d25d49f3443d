namespace EvreTix.Org.Wizard
{
    partial class UCWOFinal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWOFinal));
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblOrgWizard = new Infragistics.Win.Misc.UltraLabel();
            this.lblBackup = new Infragistics.Win.Misc.UltraLabel();
            this.rtbResult = new System.Windows.Forms.RichTextBox();
            this.ultraBtPrint = new DevExpress.XtraEditors.SimpleButton();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.ultraPanel1.Appearance = appearance1;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // ultraLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.ultraLabel1.Appearance = appearance2;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // lblOrgWizard
            // 
            resources.ApplyResources(this.lblOrgWizard, "lblOrgWizard");
            this.lblOrgWizard.Name = "lblOrgWizard";
            // 
            // lblBackup
            // 
            resources.ApplyResources(this.lblBackup, "lblBackup");
            this.lblBackup.Name = "lblBackup";
            // 
            // rtbResult
            // 
            resources.ApplyResources(this.rtbResult, "rtbResult");
            this.rtbResult.BackColor = System.Drawing.SystemColors.Control;
            this.rtbResult.Name = "rtbResult";
            this.rtbResult.ReadOnly = true;
            // 
            // ultraBtPrint
            // 
            this.ultraBtPrint.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ultraBtPrint.Appearance.Font")));
            this.ultraBtPrint.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ultraBtPrint, "ultraBtPrint");
            this.ultraBtPrint.Name = "ultraBtPrint";
            this.ultraBtPrint.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraBtPrint.Click += new System.EventHandler(this.ultraBtPrint_Click);
            // 
            // UCWOFinal
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraBtPrint);
            this.Controls.Add(this.rtbResult);
            this.Controls.Add(this.lblBackup);
            this.Controls.Add(this.lblOrgWizard);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "UCWOFinal";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel lblOrgWizard;
        private Infragistics.Win.Misc.UltraLabel lblBackup;
        private System.Windows.Forms.RichTextBox rtbResult;
        private DevExpress.XtraEditors.SimpleButton ultraBtPrint;
    }
}
