namespace EvreTix.Doc.DocProps
{
	partial class UCProtoContent
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
			this.lvLog = new Infragistics.Win.UltraWinListView.UltraListView();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.pnlContent = new System.Windows.Forms.Panel();
			this.edText = new System.Windows.Forms.RichTextBox();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lvLog)).BeginInit();
			this.pnlContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lvLog);
			this.panel1.Controls.Add(this.ultraLabel1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(350, 247);
			this.panel1.TabIndex = 0;
			// 
			// lvLog
			// 
			this.lvLog.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.lvLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvLog.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
			this.lvLog.ItemSettings.HideSelection = false;
			this.lvLog.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
			this.lvLog.Location = new System.Drawing.Point(0, 22);
			this.lvLog.Name = "lvLog";
			this.lvLog.Size = new System.Drawing.Size(350, 225);
			this.lvLog.TabIndex = 0;
			this.lvLog.Text = "ultraListView1";
			this.lvLog.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
			this.lvLog.ViewSettingsList.ImageSize = new System.Drawing.Size(0, -1);
			this.lvLog.ViewSettingsList.MultiColumn = false;
			this.lvLog.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lvLog_ItemActivated);
			// 
			// ultraLabel1
			// 
			appearance1.BackColor = System.Drawing.Color.FromArgb(226, 232, 240);
			appearance1.BorderColor3DBase = System.Drawing.SystemColors.Control;
			appearance1.FontData.SizeInPoints = 10F;
			this.ultraLabel1.Appearance = appearance1;
			this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(350, 22);
			this.ultraLabel1.TabIndex = 2;
			this.ultraLabel1.Text = "Подія";
			this.ultraLabel1.UseAppStyling = false;
			// 
			// pnlContent
			// 
			this.pnlContent.Controls.Add(this.edText);
			this.pnlContent.Controls.Add(this.ultraLabel2);
			this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlContent.Location = new System.Drawing.Point(353, 0);
			this.pnlContent.Name = "pnlContent";
			this.pnlContent.Size = new System.Drawing.Size(52, 247);
			this.pnlContent.TabIndex = 1;
			// 
			// edText
			// 
			this.edText.BackColor = System.Drawing.Color.White;
			this.edText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.edText.CausesValidation = false;
			this.edText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.edText.Location = new System.Drawing.Point(0, 22);
			this.edText.Name = "edText";
			this.edText.ReadOnly = true;
			this.edText.Size = new System.Drawing.Size(52, 225);
			this.edText.TabIndex = 3;
			this.edText.Text = "";
			this.edText.WordWrap = false;
			// 
			// ultraLabel2
			// 
			appearance2.BackColor = System.Drawing.Color.FromArgb(226, 232, 240);
			appearance2.BorderColor3DBase = System.Drawing.SystemColors.Control;
			appearance2.FontData.SizeInPoints = 10F;
			this.ultraLabel2.Appearance = appearance2;
			this.ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(52, 22);
			this.ultraLabel2.TabIndex = 2;
			this.ultraLabel2.Text = "Зміст";
			this.ultraLabel2.UseAppStyling = false;
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.splitter1.Location = new System.Drawing.Point(350, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 247);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			// 
			// UCProtoContent
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlContent);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Name = "UCProtoContent";
			this.Size = new System.Drawing.Size(405, 247);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lvLog)).EndInit();
			this.pnlContent.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlContent;
		private System.Windows.Forms.Splitter splitter1;
		private Infragistics.Win.UltraWinListView.UltraListView lvLog;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private System.Windows.Forms.RichTextBox edText;
	}
}
