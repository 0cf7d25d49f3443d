namespace EvreTix.CorrespondenceJournal.Settings
{
    partial class UCAutoSendPDFMailSett
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            this.upMain = new Infragistics.Win.Misc.UltraPanel();
            this.ucPrintSignInfo = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbSigns = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbRoute = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ucSendImmideatly = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uceDateBeg = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uDTEditorFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ucActivationPlacement = new EvreTix.CorrespondenceJournal.Settings.UCAutoActivationSendPDFPlacement();
            this.ugbAutoExport = new Infragistics.Win.Misc.UltraGroupBox();
            this.uteEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.uCmbDocTypes = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.upMain.ClientArea.SuspendLayout();
            this.upMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucPrintSignInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbSigns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbRoute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSendImmideatly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDateBeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbAutoExport)).BeginInit();
            this.ugbAutoExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbDocTypes)).BeginInit();
            this.SuspendLayout();
            // 
            // upMain
            // 
            this.upMain.AutoScroll = true;
            this.upMain.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // upMain.ClientArea
            // 
            this.upMain.ClientArea.Controls.Add(this.ucPrintSignInfo);
            this.upMain.ClientArea.Controls.Add(this.ultraLabel5);
            this.upMain.ClientArea.Controls.Add(this.ucmbSigns);
            this.upMain.ClientArea.Controls.Add(this.ultraLabel4);
            this.upMain.ClientArea.Controls.Add(this.ucmbRoute);
            this.upMain.ClientArea.Controls.Add(this.ultraLabel2);
            this.upMain.ClientArea.Controls.Add(this.ucSendImmideatly);
            this.upMain.ClientArea.Controls.Add(this.ultraLabel1);
            this.upMain.ClientArea.Controls.Add(this.uceDateBeg);
            this.upMain.ClientArea.Controls.Add(this.uDTEditorFromDate);
            this.upMain.ClientArea.Controls.Add(this.ucActivationPlacement);
            this.upMain.ClientArea.Controls.Add(this.ugbAutoExport);
            this.upMain.ClientArea.Controls.Add(this.ultraLabel3);
            this.upMain.ClientArea.Controls.Add(this.uCmbDocTypes);
            this.upMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upMain.Location = new System.Drawing.Point(0, 0);
            this.upMain.Name = "upMain";
            this.upMain.Size = new System.Drawing.Size(1140, 481);
            this.upMain.TabIndex = 55;
            // 
            // ucPrintSignInfo
            // 
            this.ucPrintSignInfo.AutoSize = true;
            this.ucPrintSignInfo.Location = new System.Drawing.Point(14, 110);
            this.ucPrintSignInfo.Name = "ucPrintSignInfo";
            this.ucPrintSignInfo.Size = new System.Drawing.Size(191, 17);
            this.ucPrintSignInfo.TabIndex = 70;
            this.ucPrintSignInfo.Text = "Накладати зображення підписів";
            this.ucPrintSignInfo.CheckedChanged += new System.EventHandler(this.ucPrintSignInfo_CheckedChanged);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel5.Location = new System.Drawing.Point(562, 122);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(140, 14);
            this.ultraLabel5.TabIndex = 69;
            this.ultraLabel5.Text = "відібраних для відправки:";
            // 
            // ucmbSigns
            // 
            this.ucmbSigns.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ucmbSigns.CheckedListSettings.CheckStateMember = "CHECKED";
            this.ucmbSigns.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.ucmbSigns.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.ucmbSigns.CheckedListSettings.ListSeparator = ",";
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucmbSigns.DisplayLayout.Appearance = appearance14;
            ultraGridBand4.AutoPreviewField = "NAME";
            ultraGridBand4.ColHeadersVisible = false;
            ultraGridColumn13.Header.Caption = "";
            ultraGridColumn13.Header.VisiblePosition = 0;
            ultraGridColumn14.Header.VisiblePosition = 1;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.Caption = "Код";
            ultraGridColumn15.Header.VisiblePosition = 2;
            ultraGridColumn16.Header.Caption = "Найменування";
            ultraGridColumn16.Header.VisiblePosition = 3;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16});
            ultraGridBand4.GroupHeadersVisible = false;
            ultraGridBand4.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ucmbSigns.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.ucmbSigns.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucmbSigns.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.ucmbSigns.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucmbSigns.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.ucmbSigns.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucmbSigns.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.ucmbSigns.DisplayLayout.MaxColScrollRegions = 1;
            this.ucmbSigns.DisplayLayout.MaxRowScrollRegions = 1;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucmbSigns.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Highlight;
            appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucmbSigns.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.ucmbSigns.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ucmbSigns.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucmbSigns.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.ucmbSigns.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucmbSigns.DisplayLayout.Override.CellAppearance = appearance21;
            this.ucmbSigns.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ucmbSigns.DisplayLayout.Override.CellPadding = 0;
            this.ucmbSigns.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.ucmbSigns.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance23.TextHAlignAsString = "Left";
            this.ucmbSigns.DisplayLayout.Override.HeaderAppearance = appearance23;
            this.ucmbSigns.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucmbSigns.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            this.ucmbSigns.DisplayLayout.Override.RowAppearance = appearance24;
            this.ucmbSigns.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ucmbSigns.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucmbSigns.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.ucmbSigns.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ucmbSigns.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucmbSigns.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucmbSigns.DisplayMember = "NUM";
            this.ucmbSigns.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ucmbSigns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucmbSigns.Location = new System.Drawing.Point(760, 105);
            this.ucmbSigns.Name = "ucmbSigns";
            this.ucmbSigns.Size = new System.Drawing.Size(206, 22);
            this.ucmbSigns.TabIndex = 68;
            this.ucmbSigns.ValueMember = "CODE";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel4.Location = new System.Drawing.Point(561, 102);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(128, 14);
            this.ultraLabel4.TabIndex = 67;
            this.ultraLabel4.Text = "Тип підпису документів";
            // 
            // ucmbRoute
            // 
            this.ucmbRoute.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ucmbRoute.CheckedListSettings.CheckStateMember = "CHECKED";
            this.ucmbRoute.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.ucmbRoute.CheckedListSettings.ListSeparator = ",";
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucmbRoute.DisplayLayout.Appearance = appearance26;
            ultraGridBand5.AutoPreviewField = "NAME";
            ultraGridBand5.ColHeadersVisible = false;
            ultraGridColumn17.Header.Caption = "";
            ultraGridColumn17.Header.VisiblePosition = 0;
            ultraGridColumn18.Header.VisiblePosition = 1;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.Header.Caption = "Код";
            ultraGridColumn19.Header.VisiblePosition = 2;
            ultraGridColumn20.Header.Caption = "Найменування";
            ultraGridColumn20.Header.VisiblePosition = 3;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20});
            ultraGridBand5.GroupHeadersVisible = false;
            ultraGridBand5.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ucmbRoute.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.ucmbRoute.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucmbRoute.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.ucmbRoute.DisplayLayout.GroupByBox.Appearance = appearance27;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucmbRoute.DisplayLayout.GroupByBox.BandLabelAppearance = appearance28;
            this.ucmbRoute.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance29.BackColor2 = System.Drawing.SystemColors.Control;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucmbRoute.DisplayLayout.GroupByBox.PromptAppearance = appearance29;
            this.ucmbRoute.DisplayLayout.MaxColScrollRegions = 1;
            this.ucmbRoute.DisplayLayout.MaxRowScrollRegions = 1;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucmbRoute.DisplayLayout.Override.ActiveCellAppearance = appearance30;
            appearance31.BackColor = System.Drawing.SystemColors.Highlight;
            appearance31.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucmbRoute.DisplayLayout.Override.ActiveRowAppearance = appearance31;
            this.ucmbRoute.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ucmbRoute.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucmbRoute.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            this.ucmbRoute.DisplayLayout.Override.CardAreaAppearance = appearance32;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucmbRoute.DisplayLayout.Override.CellAppearance = appearance33;
            this.ucmbRoute.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ucmbRoute.DisplayLayout.Override.CellPadding = 0;
            this.ucmbRoute.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.ucmbRoute.DisplayLayout.Override.GroupByRowAppearance = appearance34;
            appearance35.TextHAlignAsString = "Left";
            this.ucmbRoute.DisplayLayout.Override.HeaderAppearance = appearance35;
            this.ucmbRoute.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucmbRoute.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            this.ucmbRoute.DisplayLayout.Override.RowAppearance = appearance36;
            this.ucmbRoute.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ucmbRoute.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            appearance37.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucmbRoute.DisplayLayout.Override.TemplateAddRowAppearance = appearance37;
            this.ucmbRoute.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ucmbRoute.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucmbRoute.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucmbRoute.DisplayMember = "NUM";
            this.ucmbRoute.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ucmbRoute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ucmbRoute.Location = new System.Drawing.Point(760, 58);
            this.ucmbRoute.Name = "ucmbRoute";
            this.ucmbRoute.Size = new System.Drawing.Size(206, 22);
            this.ucmbRoute.TabIndex = 66;
            this.ucmbRoute.ValueMember = "CODE";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(561, 62);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(122, 14);
            this.ultraLabel2.TabIndex = 65;
            this.ultraLabel2.Text = "Напрямок документів:";
            // 
            // ucSendImmideatly
            // 
            this.ucSendImmideatly.AutoSize = true;
            this.ucSendImmideatly.Location = new System.Drawing.Point(14, 131);
            this.ucSendImmideatly.Name = "ucSendImmideatly";
            this.ucSendImmideatly.Size = new System.Drawing.Size(278, 17);
            this.ucSendImmideatly.TabIndex = 63;
            this.ucSendImmideatly.Text = "Відправляти одразу після запуску автообробника";
            this.ucSendImmideatly.CheckedChanged += new System.EventHandler(this.uceSendImmideatly_CheckedChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(16, 62);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(226, 14);
            this.ultraLabel1.TabIndex = 61;
            this.ultraLabel1.Text = "Обробляти документи, починаючи з дати:";
            // 
            // uceDateBeg
            // 
            this.uceDateBeg.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uceDateBeg.Location = new System.Drawing.Point(307, 60);
            this.uceDateBeg.Name = "uceDateBeg";
            this.uceDateBeg.Size = new System.Drawing.Size(18, 20);
            this.uceDateBeg.TabIndex = 60;
            this.uceDateBeg.CheckedChanged += new System.EventHandler(this.uceDateBeg_CheckedChanged);
            // 
            // uDTEditorFromDate
            // 
            this.uDTEditorFromDate.DateTime = new System.DateTime(2022, 2, 17, 0, 0, 0, 0);
            this.uDTEditorFromDate.FormatString = "dd.MM.yyyy";
            this.uDTEditorFromDate.Location = new System.Drawing.Point(331, 59);
            this.uDTEditorFromDate.Name = "uDTEditorFromDate";
            this.uDTEditorFromDate.Size = new System.Drawing.Size(125, 21);
            this.uDTEditorFromDate.TabIndex = 59;
            this.uDTEditorFromDate.Value = new System.DateTime(2022, 2, 17, 0, 0, 0, 0);
            // 
            // ucActivationPlacement
            // 
            this.ucActivationPlacement.AutoSizeButton = false;
            this.ucActivationPlacement.Location = new System.Drawing.Point(3, 0);
            this.ucActivationPlacement.Margin = new System.Windows.Forms.Padding(4);
            this.ucActivationPlacement.Name = "ucActivationPlacement";
            this.ucActivationPlacement.Size = new System.Drawing.Size(1104, 61);
            this.ucActivationPlacement.TabIndex = 58;
            // 
            // ugbAutoExport
            // 
            this.ugbAutoExport.Controls.Add(this.uteEmail);
            this.ugbAutoExport.Controls.Add(this.ultraLabel10);
            this.ugbAutoExport.Location = new System.Drawing.Point(5, 154);
            this.ugbAutoExport.Name = "ugbAutoExport";
            this.ugbAutoExport.Size = new System.Drawing.Size(538, 60);
            this.ugbAutoExport.TabIndex = 54;
            // 
            // uteEmail
            // 
            this.uteEmail.Location = new System.Drawing.Point(307, 12);
            this.uteEmail.Name = "uteEmail";
            this.uteEmail.Size = new System.Drawing.Size(170, 21);
            this.uteEmail.TabIndex = 33;
            this.uteEmail.TextChanged += new System.EventHandler(this.uteEmail_TextChanged);
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel10.Location = new System.Drawing.Point(9, 16);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(149, 14);
            this.ultraLabel10.TabIndex = 29;
            this.ultraLabel10.Text = "Адреса електронної пошти:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel3.Location = new System.Drawing.Point(14, 89);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(95, 14);
            this.ultraLabel3.TabIndex = 39;
            this.ultraLabel3.Text = "Типи документів:";
            // 
            // uCmbDocTypes
            // 
            this.uCmbDocTypes.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.uCmbDocTypes.CheckedListSettings.CheckStateMember = "CHECK";
            this.uCmbDocTypes.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.uCmbDocTypes.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.uCmbDocTypes.CheckedListSettings.ListSeparator = ",";
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uCmbDocTypes.DisplayLayout.Appearance = appearance38;
            ultraGridBand6.AutoPreviewField = "NAME";
            ultraGridBand6.ColHeadersVisible = false;
            ultraGridColumn21.Header.Caption = "";
            ultraGridColumn21.Header.VisiblePosition = 0;
            ultraGridColumn22.Header.VisiblePosition = 1;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn23.Header.Caption = "Код";
            ultraGridColumn23.Header.VisiblePosition = 2;
            ultraGridColumn24.Header.Caption = "Найменування";
            ultraGridColumn24.Header.VisiblePosition = 3;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24});
            ultraGridBand6.GroupHeadersVisible = false;
            ultraGridBand6.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.uCmbDocTypes.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.uCmbDocTypes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uCmbDocTypes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            this.uCmbDocTypes.DisplayLayout.GroupByBox.Appearance = appearance39;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uCmbDocTypes.DisplayLayout.GroupByBox.BandLabelAppearance = appearance40;
            this.uCmbDocTypes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance41.BackColor2 = System.Drawing.SystemColors.Control;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uCmbDocTypes.DisplayLayout.GroupByBox.PromptAppearance = appearance41;
            this.uCmbDocTypes.DisplayLayout.MaxColScrollRegions = 1;
            this.uCmbDocTypes.DisplayLayout.MaxRowScrollRegions = 1;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uCmbDocTypes.DisplayLayout.Override.ActiveCellAppearance = appearance42;
            appearance43.BackColor = System.Drawing.SystemColors.Highlight;
            appearance43.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uCmbDocTypes.DisplayLayout.Override.ActiveRowAppearance = appearance43;
            this.uCmbDocTypes.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.uCmbDocTypes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uCmbDocTypes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            this.uCmbDocTypes.DisplayLayout.Override.CardAreaAppearance = appearance44;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            appearance45.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uCmbDocTypes.DisplayLayout.Override.CellAppearance = appearance45;
            this.uCmbDocTypes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uCmbDocTypes.DisplayLayout.Override.CellPadding = 0;
            this.uCmbDocTypes.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance46.BackColor = System.Drawing.SystemColors.Control;
            appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance46.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance46.BorderColor = System.Drawing.SystemColors.Window;
            this.uCmbDocTypes.DisplayLayout.Override.GroupByRowAppearance = appearance46;
            appearance47.TextHAlignAsString = "Left";
            this.uCmbDocTypes.DisplayLayout.Override.HeaderAppearance = appearance47;
            this.uCmbDocTypes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uCmbDocTypes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.Color.Silver;
            this.uCmbDocTypes.DisplayLayout.Override.RowAppearance = appearance48;
            this.uCmbDocTypes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.uCmbDocTypes.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            appearance49.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uCmbDocTypes.DisplayLayout.Override.TemplateAddRowAppearance = appearance49;
            this.uCmbDocTypes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.uCmbDocTypes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uCmbDocTypes.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.uCmbDocTypes.DisplayMember = "NUM";
            this.uCmbDocTypes.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.uCmbDocTypes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uCmbDocTypes.Location = new System.Drawing.Point(235, 89);
            this.uCmbDocTypes.Name = "uCmbDocTypes";
            this.uCmbDocTypes.Size = new System.Drawing.Size(308, 22);
            this.uCmbDocTypes.TabIndex = 40;
            this.uCmbDocTypes.ValueMember = "CODE";
            this.uCmbDocTypes.TextChanged += new System.EventHandler(this.uCmbDocTypes_TextChanged);
            // 
            // UCAutoSendPDFMailSett
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.upMain);
            this.Name = "UCAutoSendPDFMailSett";
            this.Size = new System.Drawing.Size(1140, 481);
            this.upMain.ClientArea.ResumeLayout(false);
            this.upMain.ClientArea.PerformLayout();
            this.upMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucPrintSignInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbSigns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbRoute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSendImmideatly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDateBeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbAutoExport)).EndInit();
            this.ugbAutoExport.ResumeLayout(false);
            this.ugbAutoExport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbDocTypes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel upMain;
        private Infragistics.Win.Misc.UltraGroupBox ugbAutoExport;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinGrid.UltraCombo uCmbDocTypes;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private UCAutoActivationSendPDFPlacement ucActivationPlacement;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteEmail;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDTEditorFromDate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDateBeg;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucSendImmideatly;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucmbRoute;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucmbSigns;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucPrintSignInfo;
    }
}
