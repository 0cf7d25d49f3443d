namespace PayGUI.PayTools.ImportVO
{
    partial class ImportVO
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

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.utcExport = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.utcExport.DrawFilter = new ZvitClientInterface.TabDrawFilter();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcExport)).BeginInit();
            this.utcExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel1.Controls.Add(this.utcExport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10, 8, 10, 10);
            this.panel1.Size = new System.Drawing.Size(884, 442);
            this.panel1.TabIndex = 1;
            // 
            // utcExport
            // 
            appearance1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.utcExport.Appearance = appearance1;
            this.utcExport.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcExport.Location = new System.Drawing.Point(10, 8);
            this.utcExport.Name = "utcExport";
            this.utcExport.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcExport.Size = new System.Drawing.Size(864, 424);
            appearance2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.utcExport.TabHeaderAreaAppearance = appearance2;
            this.utcExport.TabIndex = 1;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(1, 20);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(860, 401);
            // 
            // ImportVO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(884, 442);
            this.Controls.Add(this.panel1);
            this.Name = "ImportVO";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcExport)).EndInit();
            this.utcExport.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcExport;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    }
}
