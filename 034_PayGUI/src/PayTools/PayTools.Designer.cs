namespace PayGUI.PayTools
{
    partial class PayTools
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.utcTools = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.utcTools.DrawFilter = new ZvitClientInterface.TabDrawFilter();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcTools)).BeginInit();
            this.utcTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel1.Controls.Add(this.utcTools);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel1.BackColor = ZvitClientInterface.Client.Globals.MainWindow.GetSubSysColor(ZvitInterface.SubSystems.Pay);
            this.panel1.Size = new System.Drawing.Size(633, 371);
            this.panel1.TabIndex = 0;
            // 
            // utcTools
            // 
            appearance1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.utcTools.Appearance = appearance1;
            this.utcTools.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcTools.Location = new System.Drawing.Point(10, 8);
            this.utcTools.Name = "utcTools";
            this.utcTools.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcTools.Size = new System.Drawing.Size(613, 353);
            appearance2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.utcTools.TabHeaderAreaAppearance = appearance2;
            this.utcTools.TabIndex = 1;
            this.utcTools.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.utcTools_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(1, 20);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(609, 330);
            // 
            // PayTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel1);
            this.Name = "PayTools";
            this.Size = new System.Drawing.Size(633, 371);
            this.Load += new System.EventHandler(this.PayTools_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcTools)).EndInit();
            this.utcTools.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcTools;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    }
}
