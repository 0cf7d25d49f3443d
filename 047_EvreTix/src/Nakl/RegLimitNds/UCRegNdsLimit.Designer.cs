namespace EvreTix.Nakl.RegLimitNds
{
	partial class UCRegNdsLimit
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
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Розрахунок в MIVENO", null, null);
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("За даними ДПС", null, null);
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.pnlMain = new Infragistics.Win.Misc.UltraPanel();
			this.pnlLeft = new ZvitClientInterface.ZvitColorPanel();
			this.lvNav = new Infragistics.Win.UltraWinListView.UltraListView();
			this.lblNav = new Infragistics.Win.Misc.UltraLabel();
			this.pnlMain.SuspendLayout();
			this.pnlLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lvNav)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(200, 0);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(906, 432);
			this.pnlMain.TabIndex = 1;
			// 
			// pnlLeft
			// 
			this.pnlLeft.BackColor = System.Drawing.Color.White;
			this.pnlLeft.Controls.Add(this.lvNav);
			this.pnlLeft.Controls.Add(this.lblNav);
			this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlLeft.Location = new System.Drawing.Point(0, 0);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Padding = new System.Windows.Forms.Padding(6);
			this.pnlLeft.Size = new System.Drawing.Size(200, 432);
			this.pnlLeft.TabIndex = 0;
			this.pnlLeft.Visible = false;
			// 
			// lvNav
			// 
			this.lvNav.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.lvNav.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvNav.ImageTransparentColor = System.Drawing.Color.White;
			ultraListViewItem1.Key = "MIVENO";
			ultraListViewItem2.Key = "DFS";
			this.lvNav.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem1,
            ultraListViewItem2});
			this.lvNav.ItemSettings.DefaultImage = global::EvreTix.Properties.Resources.empty16x16;
			this.lvNav.ItemSettings.HideSelection = false;
			this.lvNav.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
			this.lvNav.Location = new System.Drawing.Point(6, 34);
			this.lvNav.Name = "lvNav";
			this.lvNav.Size = new System.Drawing.Size(188, 392);
			this.lvNav.TabIndex = 9;
			this.lvNav.Text = "ultraListView1";
			this.lvNav.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
			this.lvNav.ViewSettingsList.ImageSize = new System.Drawing.Size(16, 16);
			this.lvNav.ViewSettingsList.MultiColumn = false;
			// 
			// lblNav
			// 
			appearance1.TextVAlignAsString = "Middle";
			this.lblNav.Appearance = appearance1;
			this.lblNav.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblNav.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblNav.Location = new System.Drawing.Point(6, 6);
			this.lblNav.Name = "lblNav";
			this.lblNav.Size = new System.Drawing.Size(188, 28);
			this.lblNav.TabIndex = 8;
			this.lblNav.Text = "Реєстраційний ліміт";
			this.lblNav.UseAppStyling = false;
			// 
			// UCRegNdsLimit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.pnlLeft);
			this.Name = "UCRegNdsLimit";
			this.Size = new System.Drawing.Size(1106, 432);
			this.Load += new System.EventHandler(this.UCRegNdsLimit_Load);
			this.pnlMain.ResumeLayout(false);
			this.pnlLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lvNav)).EndInit();
			this.ResumeLayout(false);
		}

		private ZvitClientInterface.ZvitColorPanel pnlLeft;
		private Infragistics.Win.Misc.UltraLabel lblNav;
		private Infragistics.Win.UltraWinListView.UltraListView lvNav;
		private Infragistics.Win.Misc.UltraPanel pnlMain;
	}
}
