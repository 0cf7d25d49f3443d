namespace EvreTix.Org
{
    partial class UCPDFParams
    {
        private System.ComponentModel.IContainer components;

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("PDFEXPORTPARAMS", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUBSYS", -1, 1638189822);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ENABLED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SPLITPARTNFOLDERS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ADDPARTNID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ADDSELLERINN");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(1638189822);
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            this.ultraGroupBox7 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ufllDetails = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.ucbAutoExportInterval = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel41 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel40 = new Infragistics.Win.Misc.UltraLabel();
            this.uosAutoExportPrm = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.uteSavePDFPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceAutoExportXML = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceAutoExportPDF = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugbParts = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.uceAddSellerINN = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uceAddPartnerId = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceSplitDocsIntoFolders = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugParams = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsSettings = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
            this.ultraGroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucbAutoExportInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosAutoExportPrm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSavePDFPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAutoExportXML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAutoExportPDF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbParts)).BeginInit();
            this.ugbParts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceAddSellerINN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAddPartnerId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSplitDocsIntoFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox7
            // 
            this.ultraGroupBox7.Controls.Add(this.ufllDetails);
            this.ultraGroupBox7.Controls.Add(this.ucbAutoExportInterval);
            this.ultraGroupBox7.Controls.Add(this.ultraLabel41);
            this.ultraGroupBox7.Controls.Add(this.ultraLabel40);
            this.ultraGroupBox7.Controls.Add(this.uosAutoExportPrm);
            this.ultraGroupBox7.Controls.Add(this.uteSavePDFPath);
            this.ultraGroupBox7.Location = new System.Drawing.Point(3, 42);
            this.ultraGroupBox7.Name = "ultraGroupBox7";
            this.ultraGroupBox7.Size = new System.Drawing.Size(459, 201);
            this.ultraGroupBox7.TabIndex = 43;
            // 
            // ufllDetails
            // 
            appearance1.FontData.BoldAsString = "False";
            appearance1.FontData.ItalicAsString = "False";
            appearance1.FontData.Name = "Microsoft Sans Serif";
            appearance1.FontData.SizeInPoints = 8.25F;
            appearance1.FontData.StrikeoutAsString = "False";
            appearance1.FontData.UnderlineAsString = "False";
            this.ufllDetails.Appearance = appearance1;
            this.ufllDetails.Location = new System.Drawing.Point(14, 9);
            this.ufllDetails.Name = "ufllDetails";
            this.ufllDetails.Size = new System.Drawing.Size(436, 35);
            this.ufllDetails.TabIndex = 44;
            this.ufllDetails.TabStop = true;
            this.ufllDetails.Value = "<span style=\"font-size:-1pt;\">Експортуються документи, на які була отримана квитанція з результатом обробки «прийнято» або «не прийнято». <a href=\"details\">Детальніше</a></span>";
            this.ufllDetails.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ufllDetails_LinkClicked);
            // 
            // ucbAutoExportInterval
            // 
            this.ucbAutoExportInterval.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ucbAutoExportInterval.Location = new System.Drawing.Point(246, 138);
            this.ucbAutoExportInterval.Name = "ucbAutoExportInterval";
            this.ucbAutoExportInterval.Size = new System.Drawing.Size(204, 21);
            this.ucbAutoExportInterval.TabIndex = 3;
            this.ucbAutoExportInterval.ValueChanged += new System.EventHandler(this.ucbAutoExportInterval_ValueChanged);
            // 
            // ultraLabel41
            // 
            this.ultraLabel41.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel41.Location = new System.Drawing.Point(14, 108);
            this.ultraLabel41.Name = "ultraLabel41";
            this.ultraLabel41.Size = new System.Drawing.Size(274, 16);
            this.ultraLabel41.TabIndex = 43;
            this.ultraLabel41.Text = "Періодичність автоматичного експорту:";
            // 
            // ultraLabel40
            // 
            this.ultraLabel40.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel40.Location = new System.Drawing.Point(14, 53);
            this.ultraLabel40.Name = "ultraLabel40";
            this.ultraLabel40.Size = new System.Drawing.Size(303, 14);
            this.ultraLabel40.TabIndex = 42;
            this.ultraLabel40.Text = "Шлях для збереження документів на сервері:";
            // 
            // uosAutoExportPrm
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.uosAutoExportPrm.Appearance = appearance2;
            this.uosAutoExportPrm.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = "interval";
            valueListItem1.DisplayText = "Фіксована, через:";
            valueListItem2.DataValue = "rcvmail";
            valueListItem2.DisplayText = "Під час прийому пошти";
            this.uosAutoExportPrm.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uosAutoExportPrm.ItemSpacingVertical = 20;
            this.uosAutoExportPrm.Location = new System.Drawing.Point(22, 131);
            this.uosAutoExportPrm.Name = "uosAutoExportPrm";
            this.uosAutoExportPrm.Size = new System.Drawing.Size(174, 67);
            this.uosAutoExportPrm.TabIndex = 0;
            this.uosAutoExportPrm.ValueChanged += new System.EventHandler(this.uosAutoExportPrm_ValueChanged);
            // 
            // uteSavePDFPath
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.uteSavePDFPath.Appearance = appearance3;
            this.uteSavePDFPath.BackColor = System.Drawing.Color.White;
            this.uteSavePDFPath.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            editorButton1.Text = "...";
            this.uteSavePDFPath.ButtonsRight.Add(editorButton1);
            this.uteSavePDFPath.Enabled = false;
            this.uteSavePDFPath.Location = new System.Drawing.Point(14, 73);
            this.uteSavePDFPath.MaxLength = 64;
            this.uteSavePDFPath.Name = "uteSavePDFPath";
            this.uteSavePDFPath.Size = new System.Drawing.Size(432, 19);
            this.uteSavePDFPath.TabIndex = 41;
            this.uteSavePDFPath.ValueChanged += new System.EventHandler(this.ControlChanged);
            this.uteSavePDFPath.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteSavePDFPath_EditorButtonClick);
            // 
            // uceAutoExportXML
            // 
            this.uceAutoExportXML.AutoSize = true;
            this.uceAutoExportXML.Location = new System.Drawing.Point(16, 23);
            this.uceAutoExportXML.Name = "uceAutoExportXML";
            this.uceAutoExportXML.Size = new System.Drawing.Size(274, 17);
            this.uceAutoExportXML.TabIndex = 45;
            this.uceAutoExportXML.Text = "Експорт документів в XML (формат податкової)";
            this.uceAutoExportXML.CheckedChanged += new System.EventHandler(this.uceAutoExportXML_CheckedChanged);
            // 
            // uceAutoExportPDF
            // 
            this.uceAutoExportPDF.AutoSize = true;
            this.uceAutoExportPDF.Location = new System.Drawing.Point(16, 3);
            this.uceAutoExportPDF.Name = "uceAutoExportPDF";
            this.uceAutoExportPDF.Size = new System.Drawing.Size(161, 17);
            this.uceAutoExportPDF.TabIndex = 40;
            this.uceAutoExportPDF.Text = "Експорт документів в PDF";
            this.uceAutoExportPDF.CheckedChanged += new System.EventHandler(this.uceAutoExportPDF_CheckedChanged);
            // 
            // ugbParts
            // 
            this.ugbParts.Controls.Add(this.ultraButton1);
            this.ugbParts.Controls.Add(this.uceAddSellerINN);
            this.ugbParts.Controls.Add(this.ultraLabel1);
            this.ugbParts.Controls.Add(this.uceAddPartnerId);
            this.ugbParts.Controls.Add(this.uceSplitDocsIntoFolders);
            this.ugbParts.Controls.Add(this.ugParams);
            this.ugbParts.Location = new System.Drawing.Point(8, 247);
            this.ugbParts.Name = "ugbParts";
            this.ugbParts.Size = new System.Drawing.Size(456, 276);
            this.ugbParts.TabIndex = 44;
            this.ugbParts.Text = "Налаштування за розділами";
            // 
            // ultraButton1
            // 
            this.ultraButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButton1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ultraButton1.Appearance.Options.UseFont = true;
            this.ultraButton1.AutoWidthInLayoutControl = true;
            this.ultraButton1.Location = new System.Drawing.Point(7, 159);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraButton1.Size = new System.Drawing.Size(246, 23);
            this.ultraButton1.TabIndex = 5;
            this.ultraButton1.Text = "Оберіть звітність";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // uceAddSellerINN
            // 
            this.uceAddSellerINN.AutoSize = true;
            this.uceAddSellerINN.Location = new System.Drawing.Point(8, 256);
            this.uceAddSellerINN.Name = "uceAddSellerINN";
            this.uceAddSellerINN.Size = new System.Drawing.Size(360, 17);
            this.uceAddSellerINN.TabIndex = 4;
            this.uceAddSellerINN.Text = "Додавати ІПН продавця в ім'я файлу для первинних документів";
            this.uceAddSellerINN.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(8, 184);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(196, 14);
            this.ultraLabel1.TabIndex = 3;
            this.ultraLabel1.Text = "При експорті первинних документів:";
            // 
            // uceAddPartnerId
            // 
            this.uceAddPartnerId.Location = new System.Drawing.Point(8, 230);
            this.uceAddPartnerId.Name = "uceAddPartnerId";
            this.uceAddPartnerId.Size = new System.Drawing.Size(434, 20);
            this.uceAddPartnerId.TabIndex = 2;
            this.uceAddPartnerId.Text = "Додавати ідентифікатор (ЄДРПОУ, ІПН) в ім'я файлу";
            this.uceAddPartnerId.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // uceSplitDocsIntoFolders
            // 
            this.uceSplitDocsIntoFolders.Location = new System.Drawing.Point(8, 204);
            this.uceSplitDocsIntoFolders.Name = "uceSplitDocsIntoFolders";
            this.uceSplitDocsIntoFolders.Size = new System.Drawing.Size(435, 20);
            this.uceSplitDocsIntoFolders.TabIndex = 1;
            this.uceSplitDocsIntoFolders.Text = "Розбивати файли по папкам (ЄДРПОУ, ІПН)";
            this.uceSplitDocsIntoFolders.CheckedChanged += new System.EventHandler(this.ControlChanged);
            // 
            // ugParams
            // 
            this.ugParams.DataSource = this.bsSettings;
            this.ugParams.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn2.Header.Caption = "Розділ";
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 332;
            ultraGridColumn3.Header.Caption = "";
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn3.Width = 32;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugParams.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugParams.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugParams.DisplayLayout.GroupByBox.Hidden = true;
            this.ugParams.DisplayLayout.MaxColScrollRegions = 1;
            this.ugParams.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugParams.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugParams.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugParams.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            valueListItem3.DataValue = ((short)(1));
            valueListItem3.DisplayText = "Звітність";
            valueListItem4.DataValue = ((short)(2));
            valueListItem4.DisplayText = "Первинні документи";
            valueListItem5.DataValue = ((short)(3));
            valueListItem5.DisplayText = "Банківські рахунки";
            valueListItem6.DataValue = ((short)(4));
            valueListItem6.DisplayText = "Інформаційна довідка";
            valueListItem7.DataValue = ((short)(5));
            valueListItem7.DisplayText = "Корпорація";
            valueListItem8.DataValue = ((short)(6));
            valueListItem8.DisplayText = "Акцизні документи";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8});
            this.ugParams.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
            this.ugParams.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugParams.Location = new System.Drawing.Point(8, 30);
            this.ugParams.Name = "ugParams";
            this.ugParams.Size = new System.Drawing.Size(435, 122);
            this.ugParams.TabIndex = 0;
            this.ugParams.Text = "ultraGrid1";
            this.ugParams.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.CellChange);
            // 
            // bsSettings
            // 
            this.bsSettings.DataSource = typeof(ZvitData.OrgDS.PDFEXPORTPARAMSDataTable);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(16, 529);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(354, 34);
            this.ultraLabel2.TabIndex = 5;
            this.ultraLabel2.Text = "*У мережевій версії програми редагування налаштувань доступно лише на серверній частині.";
            // 
            // UCPDFParams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uceAutoExportXML);
            this.Controls.Add(this.uceAutoExportPDF);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ugbParts);
            this.Controls.Add(this.ultraGroupBox7);
            this.Name = "UCPDFParams";
            this.Size = new System.Drawing.Size(470, 557);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).EndInit();
            this.ultraGroupBox7.ResumeLayout(false);
            this.ultraGroupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucbAutoExportInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosAutoExportPrm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSavePDFPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAutoExportXML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAutoExportPDF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbParts)).EndInit();
            this.ugbParts.ResumeLayout(false);
            this.ugbParts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceAddSellerINN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAddPartnerId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSplitDocsIntoFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSettings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox7;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucbAutoExportInterval;
        private Infragistics.Win.Misc.UltraLabel ultraLabel41;
        private Infragistics.Win.Misc.UltraLabel ultraLabel40;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAutoExportPDF;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosAutoExportPrm;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteSavePDFPath;
        private Infragistics.Win.Misc.UltraGroupBox ugbParts;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugParams;
        private System.Windows.Forms.BindingSource bsSettings;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAddPartnerId;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSplitDocsIntoFolders;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ufllDetails;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAddSellerINN;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAutoExportXML;
        private DevExpress.XtraEditors.SimpleButton ultraButton1;
    }
}
