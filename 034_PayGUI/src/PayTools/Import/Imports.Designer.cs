namespace PayGUI.PayTools.Import
{
    partial class Imports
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.impTools = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.impTools.DrawFilter = new ZvitClientInterface.TabDrawFilter();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.impTools)).BeginInit();
            this.impTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(609, 327);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel1.Controls.Add(this.impTools);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel1.BackColor = ZvitClientInterface.Client.Globals.MainWindow.GetSubSysColor(ZvitInterface.SubSystems.Pay);
            this.panel1.Size = new System.Drawing.Size(633, 371);
            this.panel1.TabIndex = 0;
            // 
            // impTools
            // 
            appearance1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.impTools.Appearance = appearance1;
            this.impTools.Controls.Add(this.ultraTabSharedControlsPage1);
            this.impTools.Controls.Add(this.ultraTabPageControl1);
            this.impTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.impTools.Location = new System.Drawing.Point(10, 8);
            this.impTools.Name = "impTools";
            this.impTools.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.impTools.Size = new System.Drawing.Size(613, 353);
            appearance2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.impTools.TabHeaderAreaAppearance = appearance2;
            this.impTools.TabIndex = 1;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "БЕСТ ЗАРПЛАТА";
            this.impTools.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.impTools.KeyDown += new System.Windows.Forms.KeyEventHandler(this.impTools_KeyDown);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(609, 327);
            // 
            // Imports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel1);
            this.Name = "Imports";
            this.Size = new System.Drawing.Size(633, 371);
            this.Load += new System.EventHandler(this.Imports_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.impTools)).EndInit();
            this.impTools.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl impTools;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
    }
}
