namespace EvreTix.CorrespondenceJournal
{
	partial class UCCorrespondenceJournal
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
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton1 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCCorrespondenceJournal));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn3 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("CARD", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODDATE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTT");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CRTDATE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn77 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTTNAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn78 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FIRSTOPERDATE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn79 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LASTOPERDATE", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn80 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UREAD");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn81 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDNAME_CARDJOURNALOPER1");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn83 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE", 0);
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("CARDNAME_CARDJOURNALOPER1", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn84 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn85 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn86 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FILENAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn87 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FILETYPE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn88 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OPERTYPE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn89 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OPERDATE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn90 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATAFILE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn91 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TEXTFILE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn92 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USERNAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn93 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOTES");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn94 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn95 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVTYPE");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn96 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVCERTSERIAL");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn97 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVPARENT");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn98 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVORG");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn99 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVNAME");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn100 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVEMAIL");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn101 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USESPECOP");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn102 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTTNAME", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn103 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UREAD");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn104 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORM");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn105 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNAME");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			this.bSJournal = new System.Windows.Forms.BindingSource(this.components);
			this.docJournalDS = new ZvitData.DocJournalDS();
			this.uPHeader = new Infragistics.Win.Misc.UltraPanel();
			this.uCEditorPages = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblHR = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.uCEditorInterval = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.uDTEditorToDate = new System.Windows.Forms.DateTimePicker();
			this.uDTEditorFromDate = new System.Windows.Forms.DateTimePicker();
			this.uCEditorAdrType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.uPnlParts = new Infragistics.Win.Misc.UltraPanel();
			this.uPnlOrg = new Infragistics.Win.Misc.UltraPanel();
			this.twOrg = new Infragistics.Win.UltraWinTree.UltraTree();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.uPnlOder = new Infragistics.Win.Misc.UltraPanel();
			this.lvParts = new Infragistics.Win.UltraWinListView.UltraListView();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.uPnlGrid = new Infragistics.Win.Misc.UltraPanel();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.uGJournal = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			((System.ComponentModel.ISupportInitialize)(this.bSJournal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.docJournalDS)).BeginInit();
			this.uPHeader.ClientArea.SuspendLayout();
			this.uPHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uCEditorPages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uCEditorInterval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uCEditorAdrType)).BeginInit();
			this.uPnlParts.ClientArea.SuspendLayout();
			this.uPnlParts.SuspendLayout();
			this.uPnlOrg.ClientArea.SuspendLayout();
			this.uPnlOrg.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.twOrg)).BeginInit();
			this.uPnlOder.ClientArea.SuspendLayout();
			this.uPnlOder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lvParts)).BeginInit();
			this.uPnlGrid.ClientArea.SuspendLayout();
			this.uPnlGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uGJournal)).BeginInit();
			this.SuspendLayout();
			// 
			// bSJournal
			// 
			this.bSJournal.DataMember = "CARD";
			this.bSJournal.DataSource = this.docJournalDS;
			// 
			// docJournalDS
			// 
			this.docJournalDS.DataSetName = "DocJournalDS";
			this.docJournalDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// uPHeader
			// 
			this.uPHeader.ClientArea.Controls.Add(this.uCEditorPages);
			this.uPHeader.ClientArea.Controls.Add(this.lblHR);
			this.uPHeader.ClientArea.Controls.Add(this.ultraLabel5);
			this.uPHeader.ClientArea.Controls.Add(this.uCEditorInterval);
			this.uPHeader.ClientArea.Controls.Add(this.ultraLabel4);
			this.uPHeader.ClientArea.Controls.Add(this.uDTEditorToDate);
			this.uPHeader.ClientArea.Controls.Add(this.uDTEditorFromDate);
			this.uPHeader.ClientArea.Controls.Add(this.uCEditorAdrType);
			this.uPHeader.ClientArea.Controls.Add(this.ultraLabel3);
			this.uPHeader.ClientArea.Controls.Add(this.ultraLabel2);
			this.uPHeader.ClientArea.Controls.Add(this.ultraLabel1);
			resources.ApplyResources(this.uPHeader, "uPHeader");
			this.uPHeader.Name = "uPHeader";
			// 
			// uCEditorPages
			// 
			this.uCEditorPages.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.uCEditorPages.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
			spinEditorButton1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.uCEditorPages.ButtonsRight.Add(spinEditorButton1);
			this.uCEditorPages.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			resources.ApplyResources(this.uCEditorPages, "uCEditorPages");
			this.uCEditorPages.Name = "uCEditorPages";
			this.uCEditorPages.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.uCEditorPages_EditorSpinButtonClick);
			// 
			// lblHR
			// 
			resources.ApplyResources(this.lblHR, "lblHR");
			appearance1.BackColor = System.Drawing.Color.Silver;
			this.lblHR.Appearance = appearance1;
			this.lblHR.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
			this.lblHR.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
			this.lblHR.Name = "lblHR";
			this.lblHR.UseAppStyling = false;
			// 
			// ultraLabel5
			// 
			resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
			this.ultraLabel5.Name = "ultraLabel5";
			// 
			// uCEditorInterval
			// 
			this.uCEditorInterval.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			valueListItem1.DataValue = 1;
			resources.ApplyResources(valueListItem1, "valueListItem1");
			valueListItem1.ForceApplyResources = "";
			valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem2.DataValue = 2;
			resources.ApplyResources(valueListItem2, "valueListItem2");
			valueListItem2.ForceApplyResources = "";
			valueListItem3.DataValue = 3;
			resources.ApplyResources(valueListItem3, "valueListItem3");
			valueListItem3.ForceApplyResources = "";
			valueListItem4.DataValue = 4;
			resources.ApplyResources(valueListItem4, "valueListItem4");
			valueListItem4.ForceApplyResources = "";
			valueListItem5.DataValue = 5;
			resources.ApplyResources(valueListItem5, "valueListItem5");
			valueListItem5.ForceApplyResources = "";
			valueListItem6.DataValue = 10;
			resources.ApplyResources(valueListItem6, "valueListItem6");
			valueListItem6.ForceApplyResources = "";
			valueListItem7.DataValue = 15;
			resources.ApplyResources(valueListItem7, "valueListItem7");
			valueListItem7.ForceApplyResources = "";
			valueListItem8.DataValue = 20;
			resources.ApplyResources(valueListItem8, "valueListItem8");
			valueListItem8.ForceApplyResources = "";
			valueListItem9.DataValue = 25;
			resources.ApplyResources(valueListItem9, "valueListItem9");
			valueListItem9.ForceApplyResources = "";
			valueListItem10.DataValue = 30;
			resources.ApplyResources(valueListItem10, "valueListItem10");
			valueListItem10.ForceApplyResources = "";
			valueListItem11.DataValue = 60;
			resources.ApplyResources(valueListItem11, "valueListItem11");
			valueListItem11.ForceApplyResources = "";
			this.uCEditorInterval.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11});
			resources.ApplyResources(this.uCEditorInterval, "uCEditorInterval");
			this.uCEditorInterval.Name = "uCEditorInterval";
			// 
			// ultraLabel4
			// 
			resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
			this.ultraLabel4.Name = "ultraLabel4";
			// 
			// uDTEditorToDate
			// 
			resources.ApplyResources(this.uDTEditorToDate, "uDTEditorToDate");
			this.uDTEditorToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.uDTEditorToDate.Name = "uDTEditorToDate";
			this.uDTEditorToDate.ShowCheckBox = true;
			this.uDTEditorToDate.CloseUp += new System.EventHandler(this.datePicker_CloseUp);
			this.uDTEditorToDate.ValueChanged += new System.EventHandler(this.uDTEditorToDate_ValueChanged);
			this.uDTEditorToDate.DropDown += new System.EventHandler(this.datePicker_DropDown);
			// 
			// uDTEditorFromDate
			// 
			resources.ApplyResources(this.uDTEditorFromDate, "uDTEditorFromDate");
			this.uDTEditorFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.uDTEditorFromDate.Name = "uDTEditorFromDate";
			this.uDTEditorFromDate.ShowCheckBox = true;
			this.uDTEditorFromDate.CloseUp += new System.EventHandler(this.datePicker_CloseUp);
			this.uDTEditorFromDate.ValueChanged += new System.EventHandler(this.uDTEditorFromDate_ValueChanged);
			this.uDTEditorFromDate.DropDown += new System.EventHandler(this.datePicker_DropDown);
			// 
			// uCEditorAdrType
			// 
			this.uCEditorAdrType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			valueListItem12.DataValue = -1;
			resources.ApplyResources(valueListItem12, "valueListItem12");
			valueListItem12.ForceApplyResources = "";
			valueListItem13.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem13.DataValue = 1;
			resources.ApplyResources(valueListItem13, "valueListItem13");
			valueListItem13.ForceApplyResources = "";
			valueListItem14.DataValue = 2;
			resources.ApplyResources(valueListItem14, "valueListItem14");
			valueListItem14.ForceApplyResources = "";
			valueListItem15.DataValue = 3;
			resources.ApplyResources(valueListItem15, "valueListItem15");
			valueListItem15.ForceApplyResources = "";
			valueListItem16.DataValue = 5;
			resources.ApplyResources(valueListItem16, "valueListItem16");
			valueListItem16.ForceApplyResources = "";
			this.uCEditorAdrType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16});
			resources.ApplyResources(this.uCEditorAdrType, "uCEditorAdrType");
			this.uCEditorAdrType.Name = "uCEditorAdrType";
			this.uCEditorAdrType.ValueChanged += new System.EventHandler(this.uCEditorAdrType_ValueChanged);
			// 
			// ultraLabel3
			// 
			resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
			this.ultraLabel3.Name = "ultraLabel3";
			// 
			// ultraLabel2
			// 
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.Name = "ultraLabel2";
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// uPnlParts
			// 
			this.uPnlParts.ClientArea.Controls.Add(this.uPnlOrg);
			this.uPnlParts.ClientArea.Controls.Add(this.uPnlOder);
			resources.ApplyResources(this.uPnlParts, "uPnlParts");
			this.uPnlParts.Name = "uPnlParts";
			// 
			// uPnlOrg
			// 
			resources.ApplyResources(this.uPnlOrg, "uPnlOrg");
			this.uPnlOrg.ClientArea.Controls.Add(this.twOrg);
			this.uPnlOrg.ClientArea.Controls.Add(this.ultraLabel7);
			this.uPnlOrg.Name = "uPnlOrg";
			// 
			// twOrg
			// 
			this.twOrg.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.twOrg.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.Etched;
			this.twOrg.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
			ultraTreeNodeColumn1.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
			ultraTreeNodeColumn1.CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
			ultraTreeNodeColumn1.Key = "NAME";
			ultraTreeNodeColumn1.LayoutInfo.PreferredCellSize = new System.Drawing.Size(127, 22);
			ultraTreeNodeColumn1.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(127, 0);
			ultraTreeNodeColumn1.LayoutInfo.SpanX = 2;
			ultraTreeNodeColumn1.LayoutInfo.SpanY = 2;
			resources.ApplyResources(ultraTreeNodeColumn1, "ultraTreeNodeColumn1");
			ultraTreeNodeColumn2.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodesWithDescendants;
			ultraTreeNodeColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
			ultraTreeNodeColumn2.Key = "EDRPOU";
			ultraTreeNodeColumn2.LayoutInfo.PreferredCellSize = new System.Drawing.Size(86, 16);
			ultraTreeNodeColumn2.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(86, 0);
			ultraTreeNodeColumn2.LayoutInfo.SpanX = 2;
			ultraTreeNodeColumn2.LayoutInfo.SpanY = 2;
			resources.ApplyResources(ultraTreeNodeColumn2, "ultraTreeNodeColumn2");
			ultraTreeNodeColumn3.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodesWithDescendants;
			ultraTreeNodeColumn3.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
			ultraTreeNodeColumn3.Key = "DEPT";
			ultraTreeNodeColumn3.LayoutInfo.PreferredCellSize = new System.Drawing.Size(101, 16);
			ultraTreeNodeColumn3.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(101, 0);
			ultraTreeNodeColumn3.LayoutInfo.SpanX = 2;
			ultraTreeNodeColumn3.LayoutInfo.SpanY = 2;
			ultraTreeNodeColumn3.SortType = Infragistics.Win.UltraWinTree.SortType.None;
			resources.ApplyResources(ultraTreeNodeColumn3, "ultraTreeNodeColumn3");
			ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
			ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
			ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn3);
			this.twOrg.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
			resources.ApplyResources(this.twOrg, "twOrg");
			this.twOrg.HideSelection = false;
			this.twOrg.Name = "twOrg";
			_override1.LabelEdit = Infragistics.Win.DefaultableBoolean.False;
			this.twOrg.Override = _override1;
			this.twOrg.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
			this.twOrg.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.twOrg_AfterActivate);
			// 
			// ultraLabel7
			// 
			appearance2.BackColor = System.Drawing.SystemColors.ButtonFace;
			appearance2.BorderColor3DBase = System.Drawing.SystemColors.Control;
			appearance2.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
			this.ultraLabel7.Appearance = appearance2;
			this.ultraLabel7.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.UseAppStyling = false;
			// 
			// uPnlOder
			// 
			this.uPnlOder.ClientArea.Controls.Add(this.lvParts);
			this.uPnlOder.ClientArea.Controls.Add(this.ultraLabel6);
			resources.ApplyResources(this.uPnlOder, "uPnlOder");
			this.uPnlOder.Name = "uPnlOder";
			// 
			// lvParts
			// 
			this.lvParts.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			resources.ApplyResources(this.lvParts, "lvParts");
			this.lvParts.ImageTransparentColor = System.Drawing.Color.White;
			this.lvParts.ItemSettings.DefaultImage = global::EvreTix.Properties.Resources.empty16x16;
			this.lvParts.ItemSettings.HideSelection = false;
			this.lvParts.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
			this.lvParts.Name = "lvParts";
			this.lvParts.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
			this.lvParts.ViewSettingsList.ImageSize = new System.Drawing.Size(16, 16);
			this.lvParts.ViewSettingsList.MultiColumn = false;
			this.lvParts.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lvParts_ItemActivated);
			// 
			// ultraLabel6
			// 
			appearance3.BackColor = System.Drawing.SystemColors.ButtonFace;
			appearance3.BorderColor3DBase = System.Drawing.SystemColors.Control;
			appearance3.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints1")));
			this.ultraLabel6.Appearance = appearance3;
			this.ultraLabel6.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
			this.ultraLabel6.Name = "ultraLabel6";
			// 
			// uPnlGrid
			// 
			this.uPnlGrid.ClientArea.Controls.Add(this.splitter2);
			this.uPnlGrid.ClientArea.Controls.Add(this.uGJournal);
			this.uPnlGrid.ClientArea.Controls.Add(this.ultraLabel8);
			resources.ApplyResources(this.uPnlGrid, "uPnlGrid");
			this.uPnlGrid.Name = "uPnlGrid";
			// 
			// splitter2
			// 
			this.splitter2.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.splitter2, "splitter2");
			this.splitter2.Name = "splitter2";
			this.splitter2.TabStop = false;
			// 
			// uGJournal
			// 
			this.uGJournal.DataSource = this.bSJournal;
			appearance4.BackColor = System.Drawing.SystemColors.Window;
			appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.uGJournal.DisplayLayout.Appearance = appearance4;
			this.uGJournal.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn71.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn71.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn71, "ultraGridColumn71");
			ultraGridColumn71.Header.VisiblePosition = 0;
			ultraGridColumn71.Hidden = true;
			ultraGridColumn71.ForceApplyResources = "";
			ultraGridColumn72.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn72.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn72.Header, "ultraGridColumn72.Header");
			ultraGridColumn72.Header.VisiblePosition = 2;
			ultraGridColumn72.Width = 328;
			ultraGridColumn72.ForceApplyResources = "Header";
			ultraGridColumn73.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn73.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn73.Header.VisiblePosition = 3;
			ultraGridColumn73.Hidden = true;
			ultraGridColumn73.Width = 225;
			ultraGridColumn74.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn74.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn74.Header.VisiblePosition = 4;
			ultraGridColumn74.Hidden = true;
			ultraGridColumn75.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn75.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn75.Header.VisiblePosition = 5;
			ultraGridColumn75.Hidden = true;
			ultraGridColumn76.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn76.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn76.Header.VisiblePosition = 6;
			ultraGridColumn76.Hidden = true;
			ultraGridColumn76.Width = 172;
			ultraGridColumn77.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn77.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn77.Header.VisiblePosition = 7;
			ultraGridColumn77.Hidden = true;
			ultraGridColumn77.Width = 78;
			ultraGridColumn78.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn78.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn78.Header.VisiblePosition = 8;
			ultraGridColumn78.Hidden = true;
			ultraGridColumn78.Width = 85;
			ultraGridColumn79.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn79.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn79, "ultraGridColumn79");
			resources.ApplyResources(ultraGridColumn79.Header, "ultraGridColumn79.Header");
			ultraGridColumn79.Header.VisiblePosition = 9;
			ultraGridColumn79.Width = 267;
			ultraGridColumn79.ForceApplyResources = "|Header";
			ultraGridColumn80.Header.VisiblePosition = 10;
			ultraGridColumn80.Hidden = true;
			ultraGridColumn80.Width = 57;
			ultraGridColumn81.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn81.Header.VisiblePosition = 11;
			ultraGridColumn83.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn83.Header, "ultraGridColumn83.Header");
			ultraGridColumn83.Header.VisiblePosition = 1;
			ultraGridColumn83.Width = 30;
			ultraGridColumn83.ForceApplyResources = "Header";
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn71,
            ultraGridColumn72,
            ultraGridColumn73,
            ultraGridColumn74,
            ultraGridColumn75,
            ultraGridColumn76,
            ultraGridColumn77,
            ultraGridColumn78,
            ultraGridColumn79,
            ultraGridColumn80,
            ultraGridColumn81,
            ultraGridColumn83});
			ultraGridBand1.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
			ultraGridColumn84.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn84.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn84.Header.VisiblePosition = 0;
			ultraGridColumn84.Hidden = true;
			ultraGridColumn85.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn85.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn85.Header.VisiblePosition = 1;
			ultraGridColumn85.Hidden = true;
			ultraGridColumn86.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn86.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn86.Header, "ultraGridColumn86.Header");
			ultraGridColumn86.Header.VisiblePosition = 8;
			ultraGridColumn86.Width = 130;
			ultraGridColumn86.ForceApplyResources = "Header";
			ultraGridColumn87.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn87.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn87.Header.VisiblePosition = 2;
			ultraGridColumn87.Hidden = true;
			ultraGridColumn88.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn88.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn88.Header.VisiblePosition = 3;
			ultraGridColumn88.Hidden = true;
			ultraGridColumn89.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn89.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn89, "ultraGridColumn89");
			resources.ApplyResources(ultraGridColumn89.Header, "ultraGridColumn89.Header");
			ultraGridColumn89.Header.VisiblePosition = 5;
			ultraGridColumn89.Width = 145;
			ultraGridColumn89.ForceApplyResources = "|Header";
			ultraGridColumn90.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn90.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn90.Header.VisiblePosition = 10;
			ultraGridColumn90.Hidden = true;
			ultraGridColumn91.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn91.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn91.Header.VisiblePosition = 11;
			ultraGridColumn91.Hidden = true;
			ultraGridColumn92.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn92.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn92.Header.VisiblePosition = 12;
			ultraGridColumn92.Hidden = true;
			ultraGridColumn93.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn93.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn93.Header.VisiblePosition = 13;
			ultraGridColumn93.Hidden = true;
			ultraGridColumn93.Width = 94;
			ultraGridColumn94.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn94.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn94.Header.VisiblePosition = 14;
			ultraGridColumn94.Hidden = true;
			ultraGridColumn95.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn95.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn95.Header.VisiblePosition = 15;
			ultraGridColumn95.Hidden = true;
			ultraGridColumn96.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn96.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn96.Header.VisiblePosition = 16;
			ultraGridColumn96.Hidden = true;
			ultraGridColumn97.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn97.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn97.Header.VisiblePosition = 17;
			ultraGridColumn97.Hidden = true;
			ultraGridColumn98.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn98.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn98.Header.VisiblePosition = 18;
			ultraGridColumn98.Hidden = true;
			ultraGridColumn99.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn99.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn99.Header, "ultraGridColumn99.Header");
			ultraGridColumn99.Header.VisiblePosition = 6;
			ultraGridColumn99.Width = 125;
			ultraGridColumn99.ForceApplyResources = "Header";
			ultraGridColumn100.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn100.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn100.Header, "ultraGridColumn100.Header");
			ultraGridColumn100.Header.VisiblePosition = 7;
			ultraGridColumn100.Width = 129;
			ultraGridColumn100.ForceApplyResources = "Header";
			ultraGridColumn101.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn101.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn101.Header.VisiblePosition = 9;
			ultraGridColumn101.Hidden = true;
			ultraGridColumn101.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			ultraGridColumn101.Width = 76;
			ultraGridColumn102.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn102.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn102.Header, "ultraGridColumn102.Header");
			ultraGridColumn102.Header.VisiblePosition = 4;
			ultraGridColumn102.Width = 77;
			ultraGridColumn102.ForceApplyResources = "Header";
			ultraGridColumn103.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn103.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn103.Header.VisiblePosition = 19;
			ultraGridColumn103.Hidden = true;
			ultraGridColumn103.Width = 57;
			ultraGridColumn104.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn104.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn104.Header.VisiblePosition = 20;
			ultraGridColumn104.Hidden = true;
			ultraGridColumn104.Width = 70;
			ultraGridColumn105.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn105.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn105.Header.VisiblePosition = 21;
			ultraGridColumn105.Hidden = true;
			ultraGridColumn105.Width = 85;
			ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn84,
            ultraGridColumn85,
            ultraGridColumn86,
            ultraGridColumn87,
            ultraGridColumn88,
            ultraGridColumn89,
            ultraGridColumn90,
            ultraGridColumn91,
            ultraGridColumn92,
            ultraGridColumn93,
            ultraGridColumn94,
            ultraGridColumn95,
            ultraGridColumn96,
            ultraGridColumn97,
            ultraGridColumn98,
            ultraGridColumn99,
            ultraGridColumn100,
            ultraGridColumn101,
            ultraGridColumn102,
            ultraGridColumn103,
            ultraGridColumn104,
            ultraGridColumn105});
			this.uGJournal.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.uGJournal.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.uGJournal.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.uGJournal.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance5.BorderColor = System.Drawing.SystemColors.Window;
			this.uGJournal.DisplayLayout.GroupByBox.Appearance = appearance5;
			appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
			this.uGJournal.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
			this.uGJournal.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.uGJournal.DisplayLayout.GroupByBox.Hidden = true;
			this.uGJournal.DisplayLayout.GroupByBox.Prompt = resources.GetString("uGJournal.DisplayLayout.GroupByBox.Prompt");
			appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance7.BackColor2 = System.Drawing.SystemColors.Control;
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
			this.uGJournal.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
			this.uGJournal.DisplayLayout.MaxColScrollRegions = 1;
			this.uGJournal.DisplayLayout.MaxRowScrollRegions = 1;
			appearance8.BackColor = System.Drawing.SystemColors.Window;
			appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uGJournal.DisplayLayout.Override.ActiveCellAppearance = appearance8;
			appearance9.BackColor = System.Drawing.SystemColors.Highlight;
			appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.uGJournal.DisplayLayout.Override.ActiveRowAppearance = appearance9;
			this.uGJournal.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.uGJournal.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.uGJournal.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.uGJournal.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.uGJournal.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance10.BackColor = System.Drawing.SystemColors.Window;
			this.uGJournal.DisplayLayout.Override.CardAreaAppearance = appearance10;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.uGJournal.DisplayLayout.Override.CellAppearance = appearance11;
			this.uGJournal.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.uGJournal.DisplayLayout.Override.CellPadding = 0;
			appearance12.BackColor = System.Drawing.SystemColors.Control;
			appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance12.BorderColor = System.Drawing.SystemColors.Window;
			this.uGJournal.DisplayLayout.Override.GroupByRowAppearance = appearance12;
			resources.ApplyResources(appearance13, "appearance13");
			this.uGJournal.DisplayLayout.Override.HeaderAppearance = appearance13;
			this.uGJournal.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance14.BackColor = System.Drawing.SystemColors.Window;
			appearance14.BorderColor = System.Drawing.Color.Silver;
			this.uGJournal.DisplayLayout.Override.RowAppearance = appearance14;
			this.uGJournal.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
			this.uGJournal.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
			this.uGJournal.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
			this.uGJournal.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.uGJournal.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.uGJournal.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			resources.ApplyResources(this.uGJournal, "uGJournal");
			this.uGJournal.Name = "uGJournal";
			this.uGJournal.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.uGJournal_InitializeRow);
			this.uGJournal.AfterRowActivate += new System.EventHandler(this.uGJournal_AfterRowActivate);
			this.uGJournal.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.uGJournal_DoubleClickCell);
			this.uGJournal.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.uGJournal_DoubleClickRow);
			// 
			// ultraLabel8
			// 
			appearance16.BackColor = System.Drawing.SystemColors.ButtonFace;
			appearance16.BorderColor3DBase = System.Drawing.SystemColors.Control;
			appearance16.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints2")));
			this.ultraLabel8.Appearance = appearance16;
			this.ultraLabel8.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.UseAppStyling = false;
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.SystemColors.ButtonFace;
			resources.ApplyResources(this.splitter1, "splitter1");
			this.splitter1.Name = "splitter1";
			this.splitter1.TabStop = false;
			// 
			// UCCorrespondenceJournal
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.uPnlGrid);
			this.Controls.Add(this.uPnlParts);
			this.Controls.Add(this.uPHeader);
			this.Name = "UCCorrespondenceJournal";
			this.Load += new System.EventHandler(this.UCCorrespondenceJournal_Load);
			((System.ComponentModel.ISupportInitialize)(this.bSJournal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.docJournalDS)).EndInit();
			this.uPHeader.ClientArea.ResumeLayout(false);
			this.uPHeader.ClientArea.PerformLayout();
			this.uPHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uCEditorPages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uCEditorInterval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uCEditorAdrType)).EndInit();
			this.uPnlParts.ClientArea.ResumeLayout(false);
			this.uPnlParts.ClientArea.PerformLayout();
			this.uPnlParts.ResumeLayout(false);
			this.uPnlOrg.ClientArea.ResumeLayout(false);
			this.uPnlOrg.ResumeLayout(false);
			this.uPnlOrg.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.twOrg)).EndInit();
			this.uPnlOder.ClientArea.ResumeLayout(false);
			this.uPnlOder.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lvParts)).EndInit();
			this.uPnlGrid.ClientArea.ResumeLayout(false);
			this.uPnlGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uGJournal)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Infragistics.Win.Misc.UltraPanel uPHeader;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uCEditorAdrType;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private System.Windows.Forms.DateTimePicker uDTEditorFromDate;
		private System.Windows.Forms.DateTimePicker uDTEditorToDate;
		private ZvitData.DocJournalDS docJournalDS;
		private System.Windows.Forms.BindingSource bSJournal;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uCEditorInterval;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel lblHR;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uCEditorPages;
		private Infragistics.Win.Misc.UltraPanel uPnlParts;
		private Infragistics.Win.Misc.UltraPanel uPnlGrid;
		private Infragistics.Win.UltraWinGrid.UltraGrid uGJournal;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.UltraWinListView.UltraListView lvParts;
		private System.Windows.Forms.Splitter splitter1;
		private Infragistics.Win.Misc.UltraPanel uPnlOder;
		private Infragistics.Win.Misc.UltraPanel uPnlOrg;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.UltraWinTree.UltraTree twOrg;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private System.Windows.Forms.Splitter splitter2;
	}
}
