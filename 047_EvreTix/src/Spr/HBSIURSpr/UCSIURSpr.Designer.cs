namespace EvreTix.Spr.HBSIURSpr
{
    partial class UCSIURSpr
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
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Показники рівнемірів", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Показники витратомірів", null, null);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.pnlLeft = new ZvitClientInterface.ZvitColorPanel();
            this.ulvGrp = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ulGroups = new ZvitClientInterface.ZvitColorLabel();
            this.panel2.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulvGrp)).BeginInit();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(132, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 385);
            this.splitter1.TabIndex = 18;
            this.splitter1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(6, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(466, 379);
            this.panel1.TabIndex = 20;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.zvitColorLabel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(135, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(472, 385);
            this.panel2.TabIndex = 0;
            // 
            // zvitColorLabel1
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance1;
            this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel1.Location = new System.Drawing.Point(6, 0);
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new System.Drawing.Size(466, 6);
            this.zvitColorLabel1.TabIndex = 0;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.ulvGrp);
            this.pnlLeft.Controls.Add(this.ulGroups);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(6);
            this.pnlLeft.Size = new System.Drawing.Size(132, 385);
            this.pnlLeft.TabIndex = 17;
            // 
            // ulvGrp
            // 
            this.ulvGrp.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ulvGrp.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraListViewItem1.Key = "0";
            ultraListViewItem2.Key = "1";
            this.ulvGrp.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem1,
            ultraListViewItem2});
            this.ulvGrp.ItemSettings.HideSelection = false;
            this.ulvGrp.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ulvGrp.Location = new System.Drawing.Point(6, 34);
            this.ulvGrp.Name = "ulvGrp";
            this.ulvGrp.Size = new System.Drawing.Size(120, 345);
            this.ulvGrp.TabIndex = 1;
            this.ulvGrp.Text = "ultraListView1";
            this.ulvGrp.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ulvGrp.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.ulvGrp.ViewSettingsList.MultiColumn = false;
            this.ulvGrp.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.ulvGrp_ItemActivated);
            // 
            // ulGroups
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.ulGroups.Appearance = appearance2;
            this.ulGroups.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.ulGroups.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulGroups.Location = new System.Drawing.Point(6, 6);
            this.ulGroups.Name = "ulGroups";
            this.ulGroups.Size = new System.Drawing.Size(120, 28);
            this.ulGroups.TabIndex = 0;
            this.ulGroups.Text = "Групи";
            this.ulGroups.UseAppStyling = false;
            // 
            // UCSIURSpr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlLeft);
            this.Name = "UCSIURSpr";
            this.Size = new System.Drawing.Size(607, 385);
            this.Load += new System.EventHandler(this.UCSIURSpr_Load);
            this.panel2.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulvGrp)).EndInit();
            this.ResumeLayout(false);
        }

        private ZvitClientInterface.ZvitColorPanel pnlLeft;
        private Infragistics.Win.UltraWinListView.UltraListView ulvGrp;
        private ZvitClientInterface.ZvitColorLabel ulGroups;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel1;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;
        private System.Windows.Forms.Panel panel2;
    }
}
