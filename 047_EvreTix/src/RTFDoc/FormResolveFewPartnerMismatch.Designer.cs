namespace EvreTix.RTFDoc
{
	partial class FormResolveFewPartnerMismatch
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCUMENT");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REFBOOK");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EDRPOU", -1, null, 635576547, 0, 0);
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ClientName", -1, null, 635576547, 1, 0);
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IPN", -1, null, 635576547, 2, 0);
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocName", -1, null, 635576548, 0, 0);
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Контрагент", 635576547);
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Документ", 635576548);
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("EDRPOU");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ClientName");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("IPN");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DocName");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EDRPOU", -1, null, 635576547, 0, 0);
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ClientName", -1, null, 635576547, 1, 0);
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IPN", -1, null, 635576547, 2, 0);
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocName", -1, null, 635576548, 0, 0, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup3 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Контрагент", 635576547);
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup4 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Документ", 635576548);
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EDRPOU", -1, null, 635576547, 0, 0);
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ClientName", -1, null, 635576547, 1, 0, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IPN", -1, null, 635576547, 2, 0);
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DocName", -1, null, 635576548, 0, 0);
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup5 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Контрагент", 635576547);
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup6 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Документ", 635576548);
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormResolveFewPartnerMismatch));
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.lblCaption1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ugDiff = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.lblCaption2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGrid3 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.lblCaption3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.pnlGroup = new Infragistics.Win.Misc.UltraPanel();
			this.ugbAbsent = new Infragistics.Win.Misc.UltraGroupBox();
			this.ugAbsent = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.uosAbsent = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ugbPresent = new Infragistics.Win.Misc.UltraGroupBox();
			this.ugPresent = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.uosPresent = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.lblCaption4 = new Infragistics.Win.Misc.UltraLabel();
			this.ubOrig = new DevExpress.XtraEditors.SimpleButton();
			this.tabs = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraTabPageControl1.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugDiff)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			this.pnlGroup.ClientArea.SuspendLayout();
			this.pnlGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugbAbsent)).BeginInit();
			this.ugbAbsent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugAbsent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uosAbsent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbPresent)).BeginInit();
			this.ugbPresent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugPresent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uosPresent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabs)).BeginInit();
			this.tabs.SuspendLayout();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.lblCaption1);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(10, 10);
			this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(811, 491);
			// 
			// lblCaption1
			// 
			appearance1.FontData.SizeInPoints = 12F;
			appearance1.ForeColor = System.Drawing.Color.Black;
			this.lblCaption1.Appearance = appearance1;
			this.lblCaption1.AutoSize = true;
			this.lblCaption1.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCaption1.Location = new System.Drawing.Point(0, 0);
			this.lblCaption1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.lblCaption1.Name = "lblCaption1";
			this.lblCaption1.Size = new System.Drawing.Size(811, 22);
			this.lblCaption1.TabIndex = 1;
			this.lblCaption1.Text = "Увага!";
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.ugDiff);
			this.ultraTabPageControl2.Controls.Add(this.lblCaption2);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-11667, -10000);
			this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(811, 491);
			// 
			// ugDiff
			// 
			this.ugDiff.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.Caption = "В документі";
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Width = 342;
			ultraGridColumn2.Header.Caption = "В довіднику контрагентів";
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 352;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
			this.ugDiff.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ugDiff.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ugDiff.DisplayLayout.GroupByBox.Hidden = true;
			this.ugDiff.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ugDiff.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugDiff.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugDiff.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
			this.ugDiff.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ugDiff.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
			this.ugDiff.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugDiff.Location = new System.Drawing.Point(0, 40);
			this.ugDiff.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.ugDiff.Name = "ugDiff";
			this.ugDiff.Size = new System.Drawing.Size(811, 451);
			this.ugDiff.TabIndex = 8;
			this.ugDiff.Text = "ultraGrid1";
			// 
			// lblCaption2
			// 
			appearance2.FontData.BoldAsString = "True";
			appearance2.FontData.SizeInPoints = 11F;
			appearance2.ForeColor = System.Drawing.Color.Red;
			this.lblCaption2.Appearance = appearance2;
			this.lblCaption2.AutoSize = true;
			this.lblCaption2.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCaption2.Location = new System.Drawing.Point(0, 0);
			this.lblCaption2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.lblCaption2.Name = "lblCaption2";
			this.lblCaption2.Padding = new System.Drawing.Size(5, 10);
			this.lblCaption2.Size = new System.Drawing.Size(811, 40);
			this.lblCaption2.TabIndex = 7;
			this.lblCaption2.Text = "Увага!";
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.ultraGrid3);
			this.ultraTabPageControl3.Controls.Add(this.lblCaption3);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-11667, -10000);
			this.ultraTabPageControl3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(811, 491);
			// 
			// ultraGrid3
			// 
			this.ultraGrid3.DataSource = this.ultraDataSource1;
			appearance3.BorderColor = System.Drawing.Color.Silver;
			this.ultraGrid3.DisplayLayout.Appearance = appearance3;
			this.ultraGrid3.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			appearance4.TextHAlignAsString = "Center";
			ultraGridColumn3.Header.Appearance = appearance4;
			ultraGridColumn3.Header.Caption = "ЄДРПОУ";
			ultraGridColumn3.Header.FixOnRight = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn3.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
			ultraGridColumn3.Width = 118;
			appearance5.TextHAlignAsString = "Center";
			ultraGridColumn4.Header.Appearance = appearance5;
			ultraGridColumn4.Header.Caption = "Найменування";
			ultraGridColumn4.Width = 242;
			appearance6.TextHAlignAsString = "Center";
			ultraGridColumn5.Header.Appearance = appearance6;
			ultraGridColumn5.Header.Caption = "IПН";
			ultraGridColumn5.Width = 92;
			appearance7.TextHAlignAsString = "Center";
			ultraGridColumn6.Header.Appearance = appearance7;
			ultraGridColumn6.Header.Caption = "Найменування";
			ultraGridColumn6.Width = 242;
			ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
			appearance8.FontData.BoldAsString = "True";
			appearance8.TextHAlignAsString = "Center";
			ultraGridGroup1.Header.Appearance = appearance8;
			ultraGridGroup1.Key = "Контрагент";
			ultraGridGroup1.RowLayoutGroupInfo.AllowLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.Vertical;
			appearance9.FontData.BoldAsString = "True";
			appearance9.TextHAlignAsString = "Center";
			ultraGridGroup2.Header.Appearance = appearance9;
			ultraGridGroup2.Key = "Документ";
			ultraGridBand2.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2});
			ultraGridBand2.Override.ColumnHeaderTextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
			this.ultraGrid3.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.ultraGrid3.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid3.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid3.DisplayLayout.MaxColScrollRegions = 1;
			this.ultraGrid3.DisplayLayout.MaxRowScrollRegions = 1;
			this.ultraGrid3.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGrid3.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid3.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid3.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid3.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid3.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ultraGrid3.DisplayLayout.Override.CellAppearance = appearance10;
			this.ultraGrid3.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ultraGrid3.DisplayLayout.Override.CellPadding = 0;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.ultraGrid3.DisplayLayout.Override.HeaderAppearance = appearance11;
			this.ultraGrid3.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraGrid3.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
			this.ultraGrid3.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGrid3.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGrid3.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGrid3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGrid3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ultraGrid3.Location = new System.Drawing.Point(0, 42);
			this.ultraGrid3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.ultraGrid3.Name = "ultraGrid3";
			this.ultraGrid3.Size = new System.Drawing.Size(811, 449);
			this.ultraGrid3.TabIndex = 4;
			this.ultraGrid3.Text = "ultraGrid3";
			this.ultraGrid3.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// ultraDataSource1
			// 
			this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4});
			// 
			// lblCaption3
			// 
			appearance12.FontData.SizeInPoints = 12F;
			appearance12.ForeColor = System.Drawing.Color.Black;
			this.lblCaption3.Appearance = appearance12;
			this.lblCaption3.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCaption3.Location = new System.Drawing.Point(0, 0);
			this.lblCaption3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.lblCaption3.Name = "lblCaption3";
			this.lblCaption3.Size = new System.Drawing.Size(811, 42);
			this.lblCaption3.TabIndex = 2;
			this.lblCaption3.Text = "В наступних документах дані контрагента відрізняються від даних в Єдиному довіднику контрагентів на дату виписки документа:";
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.pnlGroup);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-11667, -10000);
			this.ultraTabPageControl4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(811, 491);
			// 
			// pnlGroup
			// 
			this.pnlGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlGroup.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			// 
			// pnlGroup.ClientArea
			// 
			this.pnlGroup.ClientArea.Controls.Add(this.ugbAbsent);
			this.pnlGroup.ClientArea.Controls.Add(this.panel2);
			this.pnlGroup.ClientArea.Controls.Add(this.ugbPresent);
			this.pnlGroup.ClientArea.Controls.Add(this.lblCaption4);
			this.pnlGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlGroup.Location = new System.Drawing.Point(0, 0);
			this.pnlGroup.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.pnlGroup.Name = "pnlGroup";
			this.pnlGroup.Size = new System.Drawing.Size(811, 491);
			this.pnlGroup.TabIndex = 0;
			// 
			// ugbAbsent
			// 
			this.ugbAbsent.ContentPadding.Bottom = 5;
			this.ugbAbsent.ContentPadding.Left = 10;
			this.ugbAbsent.ContentPadding.Right = 10;
			this.ugbAbsent.ContentPadding.Top = 10;
			this.ugbAbsent.Controls.Add(this.ugAbsent);
			this.ugbAbsent.Controls.Add(this.uosAbsent);
			this.ugbAbsent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugbAbsent.Location = new System.Drawing.Point(0, 270);
			this.ugbAbsent.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.ugbAbsent.Name = "ugbAbsent";
			this.ugbAbsent.Size = new System.Drawing.Size(811, 221);
			this.ugbAbsent.TabIndex = 4;
			this.ugbAbsent.Text = "Контрагенти, відсутні в Єдиному довіднику контрагентів";
			// 
			// ugAbsent
			// 
			this.ugAbsent.DataSource = this.ultraDataSource1;
			appearance13.BackColor = System.Drawing.SystemColors.Window;
			appearance13.BorderColor = System.Drawing.Color.Silver;
			this.ugAbsent.DisplayLayout.Appearance = appearance13;
			this.ugAbsent.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			appearance14.TextHAlignAsString = "Center";
			ultraGridColumn7.Header.Appearance = appearance14;
			ultraGridColumn7.Header.Caption = "ЄДРПОУ";
			ultraGridColumn7.Header.FixOnRight = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn7.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
			ultraGridColumn7.Width = 117;
			appearance15.TextHAlignAsString = "Center";
			ultraGridColumn8.Header.Appearance = appearance15;
			ultraGridColumn8.Header.Caption = "Найменування";
			ultraGridColumn8.Width = 234;
			appearance16.TextHAlignAsString = "Center";
			ultraGridColumn9.Header.Appearance = appearance16;
			ultraGridColumn9.Header.Caption = "IПН";
			ultraGridColumn9.Width = 78;
			appearance17.TextHAlignAsString = "Center";
			ultraGridColumn10.Header.Appearance = appearance17;
			ultraGridColumn10.Header.Caption = "Найменування";
			ultraGridColumn10.Width = 239;
			ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10});
			appearance18.FontData.BoldAsString = "True";
			appearance18.TextHAlignAsString = "Center";
			ultraGridGroup3.Header.Appearance = appearance18;
			ultraGridGroup3.Key = "Контрагент";
			ultraGridGroup3.RowLayoutGroupInfo.AllowLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.Vertical;
			appearance19.FontData.BoldAsString = "True";
			appearance19.TextHAlignAsString = "Center";
			ultraGridGroup4.Header.Appearance = appearance19;
			ultraGridGroup4.Key = "Документ";
			ultraGridBand3.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup3,
            ultraGridGroup4});
			ultraGridBand3.Override.ColumnHeaderTextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
			ultraGridBand3.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
			this.ugAbsent.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			this.ugAbsent.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugAbsent.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ugAbsent.DisplayLayout.MaxColScrollRegions = 1;
			this.ugAbsent.DisplayLayout.MaxRowScrollRegions = 1;
			this.ugAbsent.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ugAbsent.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugAbsent.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugAbsent.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugAbsent.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugAbsent.DisplayLayout.Override.CellAppearance = appearance20;
			this.ugAbsent.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugAbsent.DisplayLayout.Override.CellPadding = 0;
			appearance21.BorderColor = System.Drawing.Color.Silver;
			this.ugAbsent.DisplayLayout.Override.HeaderAppearance = appearance21;
			this.ugAbsent.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugAbsent.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
			this.ugAbsent.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ugAbsent.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugAbsent.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugAbsent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugAbsent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ugAbsent.Location = new System.Drawing.Point(13, 28);
			this.ugAbsent.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.ugAbsent.Name = "ugAbsent";
			this.ugAbsent.Size = new System.Drawing.Size(785, 153);
			this.ugAbsent.TabIndex = 2;
			this.ugAbsent.Text = "ultraGrid2";
			this.ugAbsent.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// uosAbsent
			// 
			this.uosAbsent.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.uosAbsent.CheckedIndex = 0;
			this.uosAbsent.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uosAbsent.ItemOrigin = new System.Drawing.Point(5, 0);
			valueListItem1.DataValue = "1";
			valueListItem1.DisplayText = "Замінити в документі";
			valueListItem2.DataValue = "3";
			valueListItem2.DisplayText = "Залишити без змін";
			this.uosAbsent.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			this.uosAbsent.ItemSpacingHorizontal = 20;
			this.uosAbsent.ItemSpacingVertical = 20;
			this.uosAbsent.Location = new System.Drawing.Point(13, 181);
			this.uosAbsent.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.uosAbsent.Name = "uosAbsent";
			this.uosAbsent.Size = new System.Drawing.Size(785, 32);
			this.uosAbsent.TabIndex = 1;
			this.uosAbsent.Text = "Замінити в документі";
			this.uosAbsent.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.uosAbsent.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 249);
			this.panel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(811, 21);
			this.panel2.TabIndex = 3;
			// 
			// ugbPresent
			// 
			this.ugbPresent.ContentPadding.Bottom = 5;
			this.ugbPresent.ContentPadding.Left = 10;
			this.ugbPresent.ContentPadding.Right = 10;
			this.ugbPresent.ContentPadding.Top = 10;
			this.ugbPresent.Controls.Add(this.ugPresent);
			this.ugbPresent.Controls.Add(this.uosPresent);
			this.ugbPresent.Dock = System.Windows.Forms.DockStyle.Top;
			this.ugbPresent.Location = new System.Drawing.Point(0, 71);
			this.ugbPresent.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.ugbPresent.Name = "ugbPresent";
			this.ugbPresent.Size = new System.Drawing.Size(811, 178);
			this.ugbPresent.TabIndex = 2;
			this.ugbPresent.Text = "Контрагенти, наявні в Єдиному довіднику контрагентів";
			// 
			// ugPresent
			// 
			this.ugPresent.DataSource = this.ultraDataSource1;
			appearance22.BorderColor = System.Drawing.Color.Silver;
			this.ugPresent.DisplayLayout.Appearance = appearance22;
			this.ugPresent.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			appearance23.TextHAlignAsString = "Center";
			ultraGridColumn11.Header.Appearance = appearance23;
			ultraGridColumn11.Header.Caption = "ЄДРПОУ";
			ultraGridColumn11.Header.FixOnRight = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn11.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
			ultraGridColumn11.Width = 122;
			appearance24.TextHAlignAsString = "Center";
			ultraGridColumn12.Header.Appearance = appearance24;
			ultraGridColumn12.Header.Caption = "Найменування";
			ultraGridColumn12.Width = 246;
			appearance25.TextHAlignAsString = "Center";
			ultraGridColumn13.Header.Appearance = appearance25;
			ultraGridColumn13.Header.Caption = "IПН";
			ultraGridColumn13.Width = 75;
			appearance26.TextHAlignAsString = "Center";
			ultraGridColumn14.Header.Appearance = appearance26;
			ultraGridColumn14.Header.Caption = "Найменування";
			ultraGridColumn14.Width = 225;
			ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14});
			appearance27.FontData.BoldAsString = "True";
			appearance27.TextHAlignAsString = "Center";
			ultraGridGroup5.Header.Appearance = appearance27;
			ultraGridGroup5.Key = "Контрагент";
			ultraGridGroup5.RowLayoutGroupInfo.AllowLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.Vertical;
			appearance28.FontData.BoldAsString = "True";
			appearance28.TextHAlignAsString = "Center";
			ultraGridGroup6.Header.Appearance = appearance28;
			ultraGridGroup6.Key = "Документ";
			ultraGridBand4.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup5,
            ultraGridGroup6});
			ultraGridBand4.Override.ColumnHeaderTextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
			this.ugPresent.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
			this.ugPresent.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugPresent.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ugPresent.DisplayLayout.MaxColScrollRegions = 1;
			this.ugPresent.DisplayLayout.MaxRowScrollRegions = 1;
			this.ugPresent.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ugPresent.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugPresent.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			this.ugPresent.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugPresent.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugPresent.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugPresent.DisplayLayout.Override.CellAppearance = appearance29;
			this.ugPresent.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugPresent.DisplayLayout.Override.CellPadding = 0;
			appearance30.BorderColor = System.Drawing.Color.Silver;
			this.ugPresent.DisplayLayout.Override.HeaderAppearance = appearance30;
			this.ugPresent.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugPresent.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
			this.ugPresent.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ugPresent.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugPresent.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugPresent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugPresent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ugPresent.Location = new System.Drawing.Point(13, 28);
			this.ugPresent.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.ugPresent.Name = "ugPresent";
			this.ugPresent.Size = new System.Drawing.Size(785, 110);
			this.ugPresent.TabIndex = 3;
			this.ugPresent.Text = "ultraGrid1";
			this.ugPresent.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// uosPresent
			// 
			this.uosPresent.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.uosPresent.CheckedIndex = 0;
			this.uosPresent.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uosPresent.ItemOrigin = new System.Drawing.Point(5, 0);
			valueListItem3.DataValue = "1";
			valueListItem3.DisplayText = "Замінити в документі";
			valueListItem4.DataValue = "2";
			valueListItem4.DisplayText = "Замінити в довіднику";
			valueListItem5.DataValue = "3";
			valueListItem5.DisplayText = "Залишити без змін";
			this.uosPresent.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem5});
			this.uosPresent.ItemSpacingHorizontal = 10;
			this.uosPresent.ItemSpacingVertical = 20;
			this.uosPresent.Location = new System.Drawing.Point(13, 138);
			this.uosPresent.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.uosPresent.Name = "uosPresent";
			this.uosPresent.Size = new System.Drawing.Size(785, 32);
			this.uosPresent.TabIndex = 0;
			this.uosPresent.Text = "Замінити в документі";
			this.uosPresent.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.uosPresent.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// lblCaption4
			// 
			appearance31.FontData.SizeInPoints = 12F;
			appearance31.ForeColor = System.Drawing.Color.Black;
			appearance31.TextVAlignAsString = "Top";
			this.lblCaption4.Appearance = appearance31;
			this.lblCaption4.AutoSize = true;
			this.lblCaption4.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCaption4.Location = new System.Drawing.Point(0, 0);
			this.lblCaption4.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.lblCaption4.Name = "lblCaption4";
			this.lblCaption4.Padding = new System.Drawing.Size(0, 5);
			this.lblCaption4.Size = new System.Drawing.Size(811, 71);
			this.lblCaption4.TabIndex = 0;
			this.lblCaption4.Text = "Знайдено відмінності між даними контрагентів у документах і даними Довідника контрагентів.\r\nОберіть потрібну дію:";
			// 
			// ubOrig
			// 
			this.ubOrig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ubOrig.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ubOrig.Appearance.Options.UseFont = true;
			this.ubOrig.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ubOrig.Location = new System.Drawing.Point(597, 21);
			this.ubOrig.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.ubOrig.Name = "ubOrig";
			this.ubOrig.Size = new System.Drawing.Size(216, 25);
			this.ubOrig.TabIndex = 1;
			this.ubOrig.Text = "-";
			// 
			// tabs
			// 
			this.tabs.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tabs.Controls.Add(this.ultraTabPageControl1);
			this.tabs.Controls.Add(this.ultraTabPageControl2);
			this.tabs.Controls.Add(this.ultraTabPageControl3);
			this.tabs.Controls.Add(this.ultraTabPageControl4);
			this.tabs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabs.Location = new System.Drawing.Point(2, 2);
			this.tabs.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.tabs.Name = "tabs";
			this.tabs.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tabs.ShowPartialTabs = Infragistics.Win.DefaultableBoolean.False;
			this.tabs.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
			this.tabs.Size = new System.Drawing.Size(831, 501);
			this.tabs.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
			this.tabs.TabIndex = 3;
			this.tabs.TabPageMargins.Left = 10;
			this.tabs.TabPageMargins.Right = 10;
			this.tabs.TabPageMargins.Top = 10;
			ultraTab1.Key = "tab1";
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "только сообщение";
			ultraTab2.Key = "tab2";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "1 контрагент - различия текстом";
			ultraTab3.Key = "tab3";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			ultraTab3.Text = "1 контрагент - различия полями";
			ultraTab4.Key = "tab4";
			ultraTab4.TabPage = this.ultraTabPageControl4;
			ultraTab4.Text = "N контрагентов - два грида по наличию в ЕСК";
			this.tabs.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(811, 491);
			// 
			// ultraPanel1
			// 
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.ubOrig);
			this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraPanel1.Location = new System.Drawing.Point(2, 503);
			this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(831, 58);
			this.ultraPanel1.TabIndex = 3;
			// 
			// FormResolveFewPartnerMismatch
			// 
			this.Appearance.BackColor = System.Drawing.Color.White;
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(835, 563);
			this.Controls.Add(this.tabs);
			this.Controls.Add(this.ultraPanel1);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormResolveFewPartnerMismatch.IconOptions.Icon")));
			this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.MinimumSize = new System.Drawing.Size(500, 300);
			this.Name = "FormResolveFewPartnerMismatch";
			this.Text = "Повідомлення";
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl1.PerformLayout();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugDiff)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
			this.ultraTabPageControl4.ResumeLayout(false);
			this.pnlGroup.ClientArea.ResumeLayout(false);
			this.pnlGroup.ClientArea.PerformLayout();
			this.pnlGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugbAbsent)).EndInit();
			this.ugbAbsent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugAbsent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uosAbsent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbPresent)).EndInit();
			this.ugbPresent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugPresent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uosPresent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabs)).EndInit();
			this.tabs.ResumeLayout(false);
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Infragistics.Win.Misc.UltraLabel lblCaption3;
		private DevExpress.XtraEditors.SimpleButton ubOrig;
		private Infragistics.Win.Misc.UltraPanel pnlGroup;
		private Infragistics.Win.Misc.UltraGroupBox ugbAbsent;
		private Infragistics.Win.Misc.UltraGroupBox ugbPresent;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet uosAbsent;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet uosPresent;
		private Infragistics.Win.Misc.UltraLabel lblCaption4;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugAbsent;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugPresent;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tabs;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.Misc.UltraLabel lblCaption1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugDiff;
		private Infragistics.Win.Misc.UltraLabel lblCaption2;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
	}
}
