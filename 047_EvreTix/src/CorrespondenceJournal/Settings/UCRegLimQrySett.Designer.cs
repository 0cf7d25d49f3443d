namespace EvreTix.CorrespondenceJournal.Settings
{
    partial class UCRegLimQrySett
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
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCTYPENAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRPCODE");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACCNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACCNAME");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            this.uteGovAddressDPA = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l1 = new Infragistics.Win.Misc.UltraLabel();
            this.ucActivationPlacement = new UCActivationPlacement();
            this.ucDocTypes = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ugAccounts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblAccounts = new Infragistics.Win.Misc.UltraLabel();
            this.uceAllAccounts = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.uteExportPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceExport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pnlMain = new Infragistics.Win.Misc.UltraPanel();
            this.utePDVOper = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblPdvOper = new Infragistics.Win.Misc.UltraLabel();
            this.ugbQuery = new Infragistics.Win.Misc.UltraGroupBox();
            this.uceRepeat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.udteStartTime = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ucePeriod = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblQuery = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.uteGovAddressDPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucDocTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAllAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteExportPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceExport)).BeginInit();
            this.pnlMain.ClientArea.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utePDVOper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbQuery)).BeginInit();
            this.ugbQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceRepeat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucePeriod)).BeginInit();
            this.SuspendLayout();
            // 
            // uteGovAddressDPA
            // 
            this.uteGovAddressDPA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.BackColor = System.Drawing.Color.White;
            this.uteGovAddressDPA.Appearance = appearance1;
            this.uteGovAddressDPA.BackColor = System.Drawing.Color.White;
            editorButton1.Text = "...";
            this.uteGovAddressDPA.ButtonsRight.Add(editorButton1);
            this.uteGovAddressDPA.Location = new System.Drawing.Point(14, 317);
            this.uteGovAddressDPA.Name = "uteGovAddressDPA";
            this.uteGovAddressDPA.ReadOnly = true;
            this.uteGovAddressDPA.Size = new System.Drawing.Size(473, 21);
            this.uteGovAddressDPA.TabIndex = 53;
            this.uteGovAddressDPA.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteGovAddressDPA_EditorButtonClick);
            // 
            // l1
            // 
            this.l1.AutoSize = true;
            this.l1.Location = new System.Drawing.Point(14, 297);
            this.l1.Name = "l1";
            this.l1.Size = new System.Drawing.Size(154, 14);
            this.l1.TabIndex = 4;
            this.l1.Text = "Адреса податкової інспекції:";
            // 
            // ucActivationPlacement
            // 
            this.ucActivationPlacement.AutoSizeButton = false;
            this.ucActivationPlacement.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucActivationPlacement.Location = new System.Drawing.Point(0, 0);
            this.ucActivationPlacement.Name = "ucActivationPlacement";
            this.ucActivationPlacement.Size = new System.Drawing.Size(1000, 30);
            this.ucActivationPlacement.TabIndex = 64;
            // 
            // ucDocTypes
            // 
            this.ucDocTypes.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ucDocTypes.CheckedListSettings.CheckStateMember = "CHECK";
            this.ucDocTypes.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.ucDocTypes.CheckedListSettings.ListSeparator = ",";
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucDocTypes.DisplayLayout.Appearance = appearance2;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            ultraGridBand1.GroupHeadersVisible = false;
            this.ucDocTypes.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ucDocTypes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucDocTypes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.ucDocTypes.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucDocTypes.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.ucDocTypes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucDocTypes.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.ucDocTypes.DisplayLayout.MaxColScrollRegions = 1;
            this.ucDocTypes.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucDocTypes.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucDocTypes.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.ucDocTypes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucDocTypes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.ucDocTypes.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucDocTypes.DisplayLayout.Override.CellAppearance = appearance9;
            this.ucDocTypes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ucDocTypes.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.ucDocTypes.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.ucDocTypes.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.ucDocTypes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucDocTypes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.ucDocTypes.DisplayLayout.Override.RowAppearance = appearance12;
            this.ucDocTypes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucDocTypes.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.ucDocTypes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucDocTypes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucDocTypes.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucDocTypes.DisplayMember = "CHARCODE";
            this.ucDocTypes.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ucDocTypes.Location = new System.Drawing.Point(14, 34);
            this.ucDocTypes.Name = "ucDocTypes";
            this.ucDocTypes.Size = new System.Drawing.Size(310, 22);
            this.ucDocTypes.TabIndex = 65;
            this.ucDocTypes.ValueMember = "GRPCODE";
            // 
            // ugAccounts
            // 
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugAccounts.DisplayLayout.Appearance = appearance14;
            this.ugAccounts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(31, 0);
            ultraGridColumn5.RowLayoutColumnInfo.SpanX = 1;
            ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn6.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 1;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(113, 0);
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn7.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 3;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            this.ugAccounts.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ugAccounts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugAccounts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.ugAccounts.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugAccounts.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.ugAccounts.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugAccounts.DisplayLayout.GroupByBox.Hidden = true;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugAccounts.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.ugAccounts.DisplayLayout.MaxColScrollRegions = 1;
            this.ugAccounts.DisplayLayout.MaxRowScrollRegions = 1;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugAccounts.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Highlight;
            appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugAccounts.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.ugAccounts.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugAccounts.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.ugAccounts.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugAccounts.DisplayLayout.Override.CellAppearance = appearance21;
            this.ugAccounts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugAccounts.DisplayLayout.Override.CellPadding = 0;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.ugAccounts.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance23.TextHAlignAsString = "Left";
            this.ugAccounts.DisplayLayout.Override.HeaderAppearance = appearance23;
            this.ugAccounts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugAccounts.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ugAccounts.DisplayLayout.Override.MinRowHeight = 20;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            this.ugAccounts.DisplayLayout.Override.RowAppearance = appearance24;
            this.ugAccounts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugAccounts.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.ugAccounts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugAccounts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugAccounts.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugAccounts.Location = new System.Drawing.Point(513, 34);
            this.ugAccounts.Name = "ugAccounts";
            this.ugAccounts.Size = new System.Drawing.Size(470, 206);
            this.ugAccounts.TabIndex = 66;
            this.ugAccounts.Text = "ultraGrid1";
            this.ugAccounts.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugAccounts_CellChange);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(14, 14);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(95, 14);
            this.ultraLabel1.TabIndex = 67;
            this.ultraLabel1.Text = "Типи документів:";
            // 
            // lblAccounts
            // 
            appearance26.FontData.BoldAsString = "True";
            this.lblAccounts.Appearance = appearance26;
            this.lblAccounts.AutoSize = true;
            this.lblAccounts.Location = new System.Drawing.Point(513, 14);
            this.lblAccounts.Name = "lblAccounts";
            this.lblAccounts.Size = new System.Drawing.Size(114, 14);
            this.lblAccounts.TabIndex = 68;
            this.lblAccounts.Text = "Рахунки організації:";
            // 
            // uceAllAccounts
            // 
            this.uceAllAccounts.AutoSize = true;
            this.uceAllAccounts.Location = new System.Drawing.Point(671, 14);
            this.uceAllAccounts.Name = "uceAllAccounts";
            this.uceAllAccounts.Size = new System.Drawing.Size(66, 17);
            this.uceAllAccounts.TabIndex = 69;
            this.uceAllAccounts.Text = "За всіма";
            this.uceAllAccounts.CheckedChanged += new System.EventHandler(this.uceAllAccounts_CheckedChanged);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(14, 306);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(0, 0);
            this.ultraLabel3.TabIndex = 70;
            // 
            // uteExportPath
            // 
            this.uteExportPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            appearance27.BackColor = System.Drawing.Color.White;
            this.uteExportPath.Appearance = appearance27;
            this.uteExportPath.BackColor = System.Drawing.Color.White;
            editorButton2.Text = "...";
            this.uteExportPath.ButtonsRight.Add(editorButton2);
            this.uteExportPath.Location = new System.Drawing.Point(14, 243);
            this.uteExportPath.Name = "uteExportPath";
            this.uteExportPath.ReadOnly = true;
            this.uteExportPath.Size = new System.Drawing.Size(352, 21);
            this.uteExportPath.TabIndex = 71;
            this.uteExportPath.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteExportPath_EditorButtonClick);
            // 
            // uceExport
            // 
            this.uceExport.AutoSize = true;
            this.uceExport.Location = new System.Drawing.Point(14, 220);
            this.uceExport.Name = "uceExport";
            this.uceExport.Size = new System.Drawing.Size(99, 17);
            this.uceExport.TabIndex = 72;
            this.uceExport.Text = "Експорт в XML";
            this.uceExport.CheckedChanged += new System.EventHandler(this.uceExport_CheckedChanged);
            // 
            // pnlMain
            // 
            // 
            // pnlMain.ClientArea
            // 
            this.pnlMain.ClientArea.Controls.Add(this.utePDVOper);
            this.pnlMain.ClientArea.Controls.Add(this.ulblPdvOper);
            this.pnlMain.ClientArea.Controls.Add(this.ugbQuery);
            this.pnlMain.ClientArea.Controls.Add(this.lblQuery);
            this.pnlMain.ClientArea.Controls.Add(this.uceExport);
            this.pnlMain.ClientArea.Controls.Add(this.ugAccounts);
            this.pnlMain.ClientArea.Controls.Add(this.uteGovAddressDPA);
            this.pnlMain.ClientArea.Controls.Add(this.uteExportPath);
            this.pnlMain.ClientArea.Controls.Add(this.l1);
            this.pnlMain.ClientArea.Controls.Add(this.uceAllAccounts);
            this.pnlMain.ClientArea.Controls.Add(this.ucDocTypes);
            this.pnlMain.ClientArea.Controls.Add(this.lblAccounts);
            this.pnlMain.ClientArea.Controls.Add(this.ultraLabel1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 30);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1000, 350);
            this.pnlMain.TabIndex = 73;
            // 
            // utePDVOper
            // 
            this.utePDVOper.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            appearance28.BackColor = System.Drawing.Color.White;
            this.utePDVOper.Appearance = appearance28;
            this.utePDVOper.BackColor = System.Drawing.Color.White;
            editorButton3.Text = "...";
            this.utePDVOper.ButtonsRight.Add(editorButton3);
            this.utePDVOper.Enabled = false;
            this.utePDVOper.Location = new System.Drawing.Point(14, 190);
            this.utePDVOper.Name = "utePDVOper";
            this.utePDVOper.ReadOnly = true;
            this.utePDVOper.Size = new System.Drawing.Size(352, 21);
            this.utePDVOper.TabIndex = 80;
            this.utePDVOper.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utePDVOper_EditorButtonClick);
            // 
            // ulblPdvOper
            // 
            this.ulblPdvOper.AutoSize = true;
            this.ulblPdvOper.Enabled = false;
            this.ulblPdvOper.Location = new System.Drawing.Point(14, 170);
            this.ulblPdvOper.Name = "ulblPdvOper";
            this.ulblPdvOper.Size = new System.Drawing.Size(162, 14);
            this.ulblPdvOper.TabIndex = 79;
            this.ulblPdvOper.Text = "Перелік операцій з СЕА ПДВ:";
            // 
            // ugbQuery
            // 
            this.ugbQuery.Controls.Add(this.uceRepeat);
            this.ugbQuery.Controls.Add(this.ultraLabel2);
            this.ugbQuery.Controls.Add(this.udteStartTime);
            this.ugbQuery.Controls.Add(this.ucePeriod);
            this.ugbQuery.Location = new System.Drawing.Point(3, 110);
            this.ugbQuery.Name = "ugbQuery";
            this.ugbQuery.Size = new System.Drawing.Size(463, 49);
            this.ugbQuery.TabIndex = 78;
            this.ugbQuery.Text = "Час створення регулярного запиту {0}:";
            // 
            // uceRepeat
            // 
            this.uceRepeat.AutoSize = true;
            this.uceRepeat.Location = new System.Drawing.Point(112, 19);
            this.uceRepeat.Name = "uceRepeat";
            this.uceRepeat.Size = new System.Drawing.Size(130, 17);
            this.uceRepeat.TabIndex = 75;
            this.uceRepeat.Text = "Повторювати кожні - ";
            this.uceRepeat.CheckedChanged += new System.EventHandler(this.uceRepeat_CheckedChanged);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(400, 22);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel2.TabIndex = 77;
            this.ultraLabel2.Text = "години";
            // 
            // udteStartTime
            // 
            this.udteStartTime.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.udteStartTime.FormatString = "";
            this.udteStartTime.Location = new System.Drawing.Point(11, 19);
            this.udteStartTime.MaskInput = "{time}";
            this.udteStartTime.Name = "udteStartTime";
            this.udteStartTime.Size = new System.Drawing.Size(80, 21);
            this.udteStartTime.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.udteStartTime.TabIndex = 73;
            this.udteStartTime.ValueChanged += new System.EventHandler(this.udteStartTime_ValueChanged);
            // 
            // ucePeriod
            // 
            this.ucePeriod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "2";
            valueListItem1.DisplayText = "2";
            valueListItem2.DataValue = "4";
            valueListItem2.DisplayText = "4";
            valueListItem3.DataValue = "6";
            valueListItem3.DisplayText = "6";
            valueListItem4.DataValue = "8";
            valueListItem4.DisplayText = "8";
            valueListItem5.DataValue = "10";
            valueListItem5.DisplayText = "10";
            this.ucePeriod.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this.ucePeriod.Location = new System.Drawing.Point(294, 19);
            this.ucePeriod.Name = "ucePeriod";
            this.ucePeriod.Size = new System.Drawing.Size(69, 21);
            this.ucePeriod.TabIndex = 76;
            this.ucePeriod.ValueChanged += new System.EventHandler(this.ucePeriod_ValueChanged);
            // 
            // lblQuery
            // 
            this.lblQuery.AutoSize = true;
            this.lblQuery.Location = new System.Drawing.Point(14, 126);
            this.lblQuery.Name = "lblQuery";
            this.lblQuery.Size = new System.Drawing.Size(0, 0);
            this.lblQuery.TabIndex = 74;
            // 
            // UCRegLimQrySett
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ucActivationPlacement);
            this.Name = "UCRegLimQrySett";
            this.Size = new System.Drawing.Size(1000, 380);
            ((System.ComponentModel.ISupportInitialize)(this.uteGovAddressDPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucDocTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAllAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteExportPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceExport)).EndInit();
            this.pnlMain.ClientArea.ResumeLayout(false);
            this.pnlMain.ClientArea.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utePDVOper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbQuery)).EndInit();
            this.ugbQuery.ResumeLayout(false);
            this.ugbQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceRepeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucePeriod)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteGovAddressDPA;
        private Infragistics.Win.Misc.UltraLabel l1;
        private UCActivationPlacement ucActivationPlacement;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucDocTypes;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugAccounts;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel lblAccounts;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAllAccounts;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteExportPath;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceExport;
        private Infragistics.Win.Misc.UltraPanel pnlMain;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucePeriod;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceRepeat;
        private Infragistics.Win.Misc.UltraLabel lblQuery;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteStartTime;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraGroupBox ugbQuery;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utePDVOper;
        private Infragistics.Win.Misc.UltraLabel ulblPdvOper;
    }
}
