namespace EvreTix.Org.Wizard
{
	partial class UCWOUpgSelect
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWOUpgSelect));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("select");
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.lwZvits = new Infragistics.Win.UltraWinListView.UltraListView();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.cbManualSel = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.edPrgDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.opfDlg = new System.Windows.Forms.FolderBrowserDialog();
			this.hpUpg = new System.Windows.Forms.HelpProvider();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lwZvits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbManualSel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edPrgDir)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraPanel1
			// 
			this.ultraPanel1.AccessibleDescription = null;
			this.ultraPanel1.AccessibleName = null;
			resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
			appearance2.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(appearance2, "appearance2");
			resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
			appearance2.ForceApplyResources = "FontData|";
			this.ultraPanel1.Appearance = appearance2;
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.AccessibleDescription = null;
			this.ultraPanel1.ClientArea.AccessibleName = null;
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
			this.ultraPanel1.ClientArea.Font = null;
			this.hpUpg.SetHelpKeyword(this.ultraPanel1.ClientArea, null);
			this.hpUpg.SetHelpNavigator(this.ultraPanel1.ClientArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraPanel1.ClientArea.HelpNavigator"))));
			this.hpUpg.SetHelpString(this.ultraPanel1.ClientArea, null);
			this.hpUpg.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
			this.ultraPanel1.Font = null;
			this.hpUpg.SetHelpKeyword(this.ultraPanel1, null);
			this.hpUpg.SetHelpNavigator(this.ultraPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraPanel1.HelpNavigator"))));
			this.hpUpg.SetHelpString(this.ultraPanel1, null);
			this.ultraPanel1.Name = "ultraPanel1";
			this.hpUpg.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AccessibleDescription = null;
			this.ultraLabel1.AccessibleName = null;
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			appearance1.BackColor = System.Drawing.Color.White;
			appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			resources.ApplyResources(appearance1, "appearance1");
			resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
			appearance1.ForceApplyResources = "FontData|";
			this.ultraLabel1.Appearance = appearance1;
			this.ultraLabel1.BackgroundImage = null;
			this.hpUpg.SetHelpKeyword(this.ultraLabel1, null);
			this.hpUpg.SetHelpNavigator(this.ultraLabel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraLabel1.HelpNavigator"))));
			this.hpUpg.SetHelpString(this.ultraLabel1, null);
			this.ultraLabel1.Name = "ultraLabel1";
			this.hpUpg.SetShowHelp(this.ultraLabel1, ((bool)(resources.GetObject("ultraLabel1.ShowHelp"))));
			// 
			// lwZvits
			// 
			this.lwZvits.AccessibleDescription = null;
			this.lwZvits.AccessibleName = null;
			resources.ApplyResources(this.lwZvits, "lwZvits");
			this.lwZvits.BackgroundImage = null;
			this.lwZvits.Font = null;
			this.hpUpg.SetHelpKeyword(this.lwZvits, null);
			this.hpUpg.SetHelpNavigator(this.lwZvits, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lwZvits.HelpNavigator"))));
			this.hpUpg.SetHelpString(this.lwZvits, null);
			this.lwZvits.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
			this.lwZvits.ItemSettings.HideSelection = false;
			this.lwZvits.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
			this.lwZvits.Name = "lwZvits";
			this.hpUpg.SetShowHelp(this.lwZvits, ((bool)(resources.GetObject("lwZvits.ShowHelp"))));
			this.lwZvits.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
			this.lwZvits.ViewSettingsList.ImageSize = new System.Drawing.Size(0, -1);
			this.lwZvits.ViewSettingsList.MultiColumn = false;
			this.lwZvits.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lwZvits_ItemSelectionChanged);
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.AccessibleDescription = null;
			this.ultraLabel2.AccessibleName = null;
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.BackgroundImage = null;
			this.ultraLabel2.Font = null;
			this.hpUpg.SetHelpKeyword(this.ultraLabel2, null);
			this.hpUpg.SetHelpNavigator(this.ultraLabel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraLabel2.HelpNavigator"))));
			this.hpUpg.SetHelpString(this.ultraLabel2, null);
			this.ultraLabel2.Name = "ultraLabel2";
			this.hpUpg.SetShowHelp(this.ultraLabel2, ((bool)(resources.GetObject("ultraLabel2.ShowHelp"))));
			// 
			// cbManualSel
			// 
			this.cbManualSel.AccessibleDescription = null;
			this.cbManualSel.AccessibleName = null;
			resources.ApplyResources(this.cbManualSel, "cbManualSel");
			this.cbManualSel.BackgroundImage = null;
			this.cbManualSel.Font = null;
			this.hpUpg.SetHelpKeyword(this.cbManualSel, null);
			this.hpUpg.SetHelpNavigator(this.cbManualSel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cbManualSel.HelpNavigator"))));
			this.hpUpg.SetHelpString(this.cbManualSel, null);
			this.cbManualSel.Name = "cbManualSel";
			this.hpUpg.SetShowHelp(this.cbManualSel, ((bool)(resources.GetObject("cbManualSel.ShowHelp"))));
			this.cbManualSel.CheckedChanged += new System.EventHandler(this.cbManualSel_CheckedChanged);
			// 
			// edPrgDir
			// 
			this.edPrgDir.AccessibleDescription = null;
			this.edPrgDir.AccessibleName = null;
			resources.ApplyResources(this.edPrgDir, "edPrgDir");
			this.edPrgDir.BackgroundImage = null;
			editorButton1.AccessibleDescription = null;
			editorButton1.AccessibleName = null;
			editorButton1.Key = "select";
			resources.ApplyResources(editorButton1, "editorButton1");
			this.edPrgDir.ButtonsRight.Add(editorButton1);
			this.edPrgDir.Font = null;
			this.hpUpg.SetHelpKeyword(this.edPrgDir, null);
			this.hpUpg.SetHelpNavigator(this.edPrgDir, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("edPrgDir.HelpNavigator"))));
			this.hpUpg.SetHelpString(this.edPrgDir, null);
			this.edPrgDir.Name = "edPrgDir";
			this.hpUpg.SetShowHelp(this.edPrgDir, ((bool)(resources.GetObject("edPrgDir.ShowHelp"))));
			this.edPrgDir.ValueChanged += new System.EventHandler(this.edPrgDir_ValueChanged);
			this.edPrgDir.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edPrgDir_EditorButtonClick);
			// 
			// opfDlg
			// 
			resources.ApplyResources(this.opfDlg, "opfDlg");
			this.opfDlg.RootFolder = System.Environment.SpecialFolder.MyComputer;
			// 
			// hpUpg
			// 
			resources.ApplyResources(this.hpUpg, "hpUpg");
			// 
			// UCWOUpgSelect
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.edPrgDir);
			this.Controls.Add(this.cbManualSel);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.lwZvits);
			this.Controls.Add(this.ultraPanel1);
			this.Font = null;
			this.hpUpg.SetHelpKeyword(this, null);
			this.hpUpg.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.hpUpg.SetHelpString(this, null);
			this.Name = "UCWOUpgSelect";
			this.hpUpg.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ClientArea.PerformLayout();
			this.ultraPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lwZvits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbManualSel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edPrgDir)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinListView.UltraListView lwZvits;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbManualSel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edPrgDir;
		private System.Windows.Forms.FolderBrowserDialog opfDlg;
		private System.Windows.Forms.HelpProvider hpUpg;
	}
}
