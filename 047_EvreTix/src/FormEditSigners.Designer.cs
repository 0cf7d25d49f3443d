namespace EvreTix
{
	partial class FormEditSigners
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
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
			Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("11", new Infragistics.Win.UltraWinListView.UltraListViewSubItem[] {
				new Infragistics.Win.UltraWinListView.UltraListViewSubItem("1111", null),
				new Infragistics.Win.UltraWinListView.UltraListViewSubItem("222", null),
				null}, null);
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("NAME");
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("DEPT");
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SignLevel");
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.lblCmplName = new Infragistics.Win.Misc.UltraLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btOK = new DevExpress.XtraEditors.SimpleButton();
			this.tbMgr = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._FormEditSigners_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormEditSigners_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormEditSigners_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormEditSigners_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.lwCert = new Infragistics.Win.UltraWinListView.UltraListView();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbMgr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lwCert)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraLabel1.Location = new System.Drawing.Point(0, 35);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Padding = new System.Drawing.Size(8, 8);
			this.ultraLabel1.Size = new System.Drawing.Size(528, 30);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Власники сертифікатів, що мають право підпису";
			// 
			// lblCmplName
			// 
			this.lblCmplName.AutoSize = true;
			this.lblCmplName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCmplName.Location = new System.Drawing.Point(0, 65);
			this.lblCmplName.Name = "lblCmplName";
			this.lblCmplName.Padding = new System.Drawing.Size(8, 8);
			this.lblCmplName.Size = new System.Drawing.Size(528, 30);
			this.lblCmplName.TabIndex = 1;
			this.lblCmplName.Text = "у комплекті підписів:";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btCancel);
			this.panel1.Controls.Add(this.btOK);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 244);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(528, 38);
			this.panel1.TabIndex = 2;
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.btCancel.Appearance.Options.UseFont = true;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(450, 6);
			this.btCancel.Name = "btCancel";
			this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.TabIndex = 1;
			this.btCancel.Text = "Скасувати";
			// 
			// btOK
			// 
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.btOK.Appearance.Options.UseFont = true;
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.Location = new System.Drawing.Point(362, 6);
			this.btOK.Name = "btOK";
			this.btOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btOK.Size = new System.Drawing.Size(75, 23);
			this.btOK.TabIndex = 0;
			this.btOK.Text = "ОК";
			// 
			// tbMgr
			// 
			this.tbMgr.DesignerFlags = 1;
			this.tbMgr.DockWithinContainer = this;
			this.tbMgr.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.tbMgr.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.tbMgr.LockToolbars = true;
			this.tbMgr.ShowFullMenusDelay = 500;
			this.tbMgr.ShowQuickCustomizeButton = false;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
				buttonTool1,
				buttonTool2});
			ultraToolbar1.Text = "UltraToolbar1";
			this.tbMgr.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
				ultraToolbar1});
			buttonTool3.SharedPropsInternal.Caption = "Додати";
			buttonTool4.SharedPropsInternal.Caption = "Видалити";
			this.tbMgr.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
				buttonTool3,
				buttonTool4});
			this.tbMgr.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbMgr_ToolClick);
			// 
			// _FormEditSigners_Toolbars_Dock_Area_Left
			// 
			this._FormEditSigners_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormEditSigners_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
			this._FormEditSigners_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._FormEditSigners_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormEditSigners_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
			this._FormEditSigners_Toolbars_Dock_Area_Left.Name = "_FormEditSigners_Toolbars_Dock_Area_Left";
			this._FormEditSigners_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 247);
			this._FormEditSigners_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbMgr;
			// 
			// _FormEditSigners_Toolbars_Dock_Area_Right
			// 
			this._FormEditSigners_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormEditSigners_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
			this._FormEditSigners_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._FormEditSigners_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormEditSigners_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(528, 35);
			this._FormEditSigners_Toolbars_Dock_Area_Right.Name = "_FormEditSigners_Toolbars_Dock_Area_Right";
			this._FormEditSigners_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 247);
			this._FormEditSigners_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbMgr;
			// 
			// _FormEditSigners_Toolbars_Dock_Area_Top
			// 
			this._FormEditSigners_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormEditSigners_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
			this._FormEditSigners_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._FormEditSigners_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormEditSigners_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._FormEditSigners_Toolbars_Dock_Area_Top.Name = "_FormEditSigners_Toolbars_Dock_Area_Top";
			this._FormEditSigners_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(528, 35);
			this._FormEditSigners_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbMgr;
			// 
			// _FormEditSigners_Toolbars_Dock_Area_Bottom
			// 
			this._FormEditSigners_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormEditSigners_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
			this._FormEditSigners_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._FormEditSigners_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormEditSigners_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 282);
			this._FormEditSigners_Toolbars_Dock_Area_Bottom.Name = "_FormEditSigners_Toolbars_Dock_Area_Bottom";
			this._FormEditSigners_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(528, 0);
			this._FormEditSigners_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbMgr;
			// 
			// lwCert
			// 
			this.lwCert.Dock = System.Windows.Forms.DockStyle.Fill;
			ultraListViewItem1.Key = "1";
			this.lwCert.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
				ultraListViewItem1});
			this.lwCert.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
			this.lwCert.ItemSettings.HideSelection = false;
			this.lwCert.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
			this.lwCert.Location = new System.Drawing.Point(0, 95);
			this.lwCert.MainColumn.DataType = typeof(string);
			this.lwCert.MainColumn.Key = "DRFO";
			this.lwCert.MainColumn.Text = "ДРФО";
			this.lwCert.MainColumn.VisiblePositionInDetailsView = 0;
			this.lwCert.MainColumn.Width = 40;
			this.lwCert.Name = "lwCert";
			this.lwCert.Size = new System.Drawing.Size(528, 149);
			ultraListViewSubItemColumn1.DataType = typeof(string);
			ultraListViewSubItemColumn1.Key = "NAME";
			ultraListViewSubItemColumn1.Text = "Власник";
			ultraListViewSubItemColumn1.VisiblePositionInDetailsView = 2;
			ultraListViewSubItemColumn2.DataType = typeof(string);
			ultraListViewSubItemColumn2.Key = "DEPT";
			ultraListViewSubItemColumn2.Text = "Код філії";
			ultraListViewSubItemColumn2.VisiblePositionInDetailsView = 1;
			ultraListViewSubItemColumn2.Width = 45;
			ultraListViewSubItemColumn3.Key = "SignLevel";
			ultraListViewSubItemColumn3.VisibleInDetailsView = Infragistics.Win.DefaultableBoolean.False;
			ultraListViewSubItemColumn3.VisibleInTilesView = Infragistics.Win.DefaultableBoolean.False;
			this.lwCert.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
				ultraListViewSubItemColumn1,
				ultraListViewSubItemColumn2,
				ultraListViewSubItemColumn3});
			this.lwCert.TabIndex = 7;
			this.lwCert.Text = "ultraListView1";
			this.lwCert.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
			this.lwCert.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
			this.lwCert.ViewSettingsDetails.FullRowSelect = true;
			this.lwCert.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, -1);
			this.lwCert.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lwCert_ItemActivated);
			// 
			// FormEditSigners
			// 
			this.AcceptButton = this.btOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(528, 282);
			this.Controls.Add(this.lwCert);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblCmplName);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this._FormEditSigners_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._FormEditSigners_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._FormEditSigners_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._FormEditSigners_Toolbars_Dock_Area_Top);
			this.Name = "FormEditSigners";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Налаштування комплекту підписів";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEditSigners_FormClosing);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tbMgr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lwCert)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel lblCmplName;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.SimpleButton btCancel;
		private DevExpress.XtraEditors.SimpleButton btOK;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbMgr;
		private Infragistics.Win.UltraWinListView.UltraListView lwCert;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEditSigners_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEditSigners_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEditSigners_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormEditSigners_Toolbars_Dock_Area_Bottom;
	}
}
