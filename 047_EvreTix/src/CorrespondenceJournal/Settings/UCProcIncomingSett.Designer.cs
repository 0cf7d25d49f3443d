namespace EvreTix.CorrespondenceJournal.Settings
{
    partial class UCProcIncomingSett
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
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ALLDOCS");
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
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SDOCTYPES", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SORTNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            this.uceMergeDoc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtAdrBook = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceSendWithoutKvt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.uceSendQuery = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.upContainer = new Infragistics.Win.Misc.UltraPanel();
            this.uceDateEnd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.udteDateEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.uceDateBeg = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.udteDateBeg = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.upMain = new Infragistics.Win.Misc.UltraPanel();
            this.uceSendExciseSecondCopy = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCE_AutoAccept = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uGB_AutoAccept = new Infragistics.Win.Misc.UltraGroupBox();
            this.uneDays = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.uceAutoAccept = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.uTE_charCodes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uCE_Partner = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ub_EditAccept = new Infragistics.Win.Misc.UltraButton();
            this.ucActivationPlacement = new UCActivationPlacement();
            this.uceExportGNAU = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceAutoExport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugbExportGNAU = new Infragistics.Win.Misc.UltraGroupBox();
            this.uceOnlyRegistered = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uteGNAUPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ugbAutoExport = new Infragistics.Win.Misc.UltraGroupBox();
            this.uceAddDocAttach = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceAddPartnerId = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceSplitDocsIntoFolders = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceAddDocProt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceMergeFiles = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucbDocCodes = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.uceDBFVersion = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.uceAccPartner = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceRegERPN = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugDocTypes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.uosExpType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.uteExpPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.uceMergeDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtAdrBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSendWithoutKvt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSendQuery)).BeginInit();
            this.upContainer.ClientArea.SuspendLayout();
            this.upContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceDateEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteDateEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDateBeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteDateBeg)).BeginInit();
            this.upMain.ClientArea.SuspendLayout();
            this.upMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceSendExciseSecondCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCE_AutoAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGB_AutoAccept)).BeginInit();
            this.uGB_AutoAccept.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAutoAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTE_charCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCE_Partner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceExportGNAU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAutoExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbExportGNAU)).BeginInit();
            this.ugbExportGNAU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceOnlyRegistered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteGNAUPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbAutoExport)).BeginInit();
            this.ugbAutoExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceAddDocAttach)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAddPartnerId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSplitDocsIntoFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAddDocProt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceMergeFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbDocCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDBFVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAccPartner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceRegERPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosExpType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteExpPath)).BeginInit();
            this.SuspendLayout();
            // 
            // uceMergeDoc
            // 
            this.uceMergeDoc.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uceMergeDoc.Location = new System.Drawing.Point(12, 126);
            this.uceMergeDoc.Name = "uceMergeDoc";
            this.uceMergeDoc.Size = new System.Drawing.Size(422, 20);
            this.uceMergeDoc.TabIndex = 4;
            this.uceMergeDoc.Text = "Формувати один запит на декілька документів";
            this.uceMergeDoc.CheckedChanged += new System.EventHandler(this.uceMergeDoc_CheckedChanged);
            // 
            // utxtAdrBook
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.utxtAdrBook.Appearance = appearance1;
            this.utxtAdrBook.BackColor = System.Drawing.Color.White;
            editorButton1.Text = "...";
            this.utxtAdrBook.ButtonsRight.Add(editorButton1);
            this.utxtAdrBook.Location = new System.Drawing.Point(235, 154);
            this.utxtAdrBook.Name = "utxtAdrBook";
            this.utxtAdrBook.ReadOnly = true;
            this.utxtAdrBook.Size = new System.Drawing.Size(309, 21);
            this.utxtAdrBook.TabIndex = 42;
            this.utxtAdrBook.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtAdrBook_EditorButtonClick);
            // 
            // uceSendWithoutKvt
            // 
            this.uceSendWithoutKvt.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uceSendWithoutKvt.Location = new System.Drawing.Point(12, 101);
            this.uceSendWithoutKvt.Name = "uceSendWithoutKvt";
            this.uceSendWithoutKvt.Size = new System.Drawing.Size(422, 20);
            this.uceSendWithoutKvt.TabIndex = 3;
            this.uceSendWithoutKvt.Text = "Тільки для документів без квитанції від ДПС";
            this.uceSendWithoutKvt.CheckedChanged += new System.EventHandler(this.uceSendWithoutKvt_CheckedChanged);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel5.Location = new System.Drawing.Point(12, 159);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(154, 14);
            this.ultraLabel5.TabIndex = 41;
            this.ultraLabel5.Text = "Адреса податкової інспекції:";
            // 
            // uceSendQuery
            // 
            this.uceSendQuery.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uceSendQuery.Location = new System.Drawing.Point(12, 76);
            this.uceSendQuery.Name = "uceSendQuery";
            this.uceSendQuery.Size = new System.Drawing.Size(422, 20);
            this.uceSendQuery.TabIndex = 2;
            this.uceSendQuery.Text = "Відправляти запити до ЄРПН";
            this.uceSendQuery.CheckedChanged += new System.EventHandler(this.uceSendQuery_CheckedChanged);
            // 
            // upContainer
            // 
            this.upContainer.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // upContainer.ClientArea
            // 
            this.upContainer.ClientArea.Controls.Add(this.uceDateEnd);
            this.upContainer.ClientArea.Controls.Add(this.udteDateEnd);
            this.upContainer.ClientArea.Controls.Add(this.uceDateBeg);
            this.upContainer.ClientArea.Controls.Add(this.udteDateBeg);
            this.upContainer.ClientArea.Controls.Add(this.ultraLabel2);
            this.upContainer.Location = new System.Drawing.Point(90, 40);
            this.upContainer.Name = "upContainer";
            this.upContainer.Size = new System.Drawing.Size(454, 30);
            this.upContainer.TabIndex = 43;
            // 
            // uceDateEnd
            // 
            this.uceDateEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uceDateEnd.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uceDateEnd.Location = new System.Drawing.Point(302, 3);
            this.uceDateEnd.Name = "uceDateEnd";
            this.uceDateEnd.Size = new System.Drawing.Size(18, 20);
            this.uceDateEnd.TabIndex = 9;
            this.uceDateEnd.CheckedChanged += new System.EventHandler(this.uceDateEnd_CheckedChanged);
            // 
            // udteDateEnd
            // 
            this.udteDateEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.udteDateEnd.FormatString = "dd.MM.yyyy";
            this.udteDateEnd.Location = new System.Drawing.Point(326, 3);
            this.udteDateEnd.Name = "udteDateEnd";
            this.udteDateEnd.Size = new System.Drawing.Size(125, 21);
            this.udteDateEnd.TabIndex = 5;
            this.udteDateEnd.ValueChanged += new System.EventHandler(this.udte_ValueChanged);
            // 
            // uceDateBeg
            // 
            this.uceDateBeg.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uceDateBeg.Location = new System.Drawing.Point(3, 3);
            this.uceDateBeg.Name = "uceDateBeg";
            this.uceDateBeg.Size = new System.Drawing.Size(18, 20);
            this.uceDateBeg.TabIndex = 8;
            this.uceDateBeg.CheckedChanged += new System.EventHandler(this.uceDateBeg_CheckedChanged);
            // 
            // udteDateBeg
            // 
            this.udteDateBeg.FormatString = "dd.MM.yyyy";
            this.udteDateBeg.Location = new System.Drawing.Point(25, 3);
            this.udteDateBeg.Name = "udteDateBeg";
            this.udteDateBeg.Size = new System.Drawing.Size(125, 21);
            this.udteDateBeg.TabIndex = 1;
            this.udteDateBeg.ValueChanged += new System.EventHandler(this.udte_ValueChanged);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(225, 10);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(17, 14);
            this.ultraLabel2.TabIndex = 7;
            this.ultraLabel2.Text = "до";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 46);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(44, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Період:";
            // 
            // upMain
            // 
            this.upMain.AutoScroll = true;
            // 
            // upMain.ClientArea
            // 
            this.upMain.ClientArea.Controls.Add(this.uceSendExciseSecondCopy);
            this.upMain.ClientArea.Controls.Add(this.uCE_AutoAccept);
            this.upMain.ClientArea.Controls.Add(this.uGB_AutoAccept);
            this.upMain.ClientArea.Controls.Add(this.ucActivationPlacement);
            this.upMain.ClientArea.Controls.Add(this.uceExportGNAU);
            this.upMain.ClientArea.Controls.Add(this.uceAutoExport);
            this.upMain.ClientArea.Controls.Add(this.ugbExportGNAU);
            this.upMain.ClientArea.Controls.Add(this.ugbAutoExport);
            this.upMain.ClientArea.Controls.Add(this.ultraLabel1);
            this.upMain.ClientArea.Controls.Add(this.upContainer);
            this.upMain.ClientArea.Controls.Add(this.uceSendQuery);
            this.upMain.ClientArea.Controls.Add(this.ultraLabel5);
            this.upMain.ClientArea.Controls.Add(this.uceSendWithoutKvt);
            this.upMain.ClientArea.Controls.Add(this.utxtAdrBook);
            this.upMain.ClientArea.Controls.Add(this.uceMergeDoc);
            this.upMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upMain.Location = new System.Drawing.Point(0, 0);
            this.upMain.Name = "upMain";
            this.upMain.Size = new System.Drawing.Size(1162, 366);
            this.upMain.TabIndex = 44;
            // 
            // uceSendExciseSecondCopy
            // 
            this.uceSendExciseSecondCopy.AutoSize = true;
            this.uceSendExciseSecondCopy.Location = new System.Drawing.Point(606, 342);
            this.uceSendExciseSecondCopy.Name = "uceSendExciseSecondCopy";
            this.uceSendExciseSecondCopy.Size = new System.Drawing.Size(350, 17);
            this.uceSendExciseSecondCopy.TabIndex = 67;
            this.uceSendExciseSecondCopy.Text = "Відправляти на реєстрацію в ДПС другі примірники АН, РКАН";
            this.uceSendExciseSecondCopy.CheckedChanged += new System.EventHandler(this.uceSendExciseSecondCopy_CheckedChanged);
            // 
            // uCE_AutoAccept
            // 
            this.uCE_AutoAccept.AutoSize = true;
            this.uCE_AutoAccept.Location = new System.Drawing.Point(22, 262);
            this.uCE_AutoAccept.Name = "uCE_AutoAccept";
            this.uCE_AutoAccept.Size = new System.Drawing.Size(277, 17);
            this.uCE_AutoAccept.TabIndex = 66;
            this.uCE_AutoAccept.Text = "Автоматичне погодження первинних документів";
            this.uCE_AutoAccept.CheckedChanged += new System.EventHandler(this.uCE_AutoAccept_CheckedChanged);
            // 
            // uGB_AutoAccept
            // 
            this.uGB_AutoAccept.Controls.Add(this.uneDays);
            this.uGB_AutoAccept.Controls.Add(this.ultraLabel11);
            this.uGB_AutoAccept.Controls.Add(this.uceAutoAccept);
            this.uGB_AutoAccept.Controls.Add(this.ultraLabel9);
            this.uGB_AutoAccept.Controls.Add(this.ultraLabel7);
            this.uGB_AutoAccept.Controls.Add(this.uTE_charCodes);
            this.uGB_AutoAccept.Controls.Add(this.uCE_Partner);
            this.uGB_AutoAccept.Controls.Add(this.ub_EditAccept);
            this.uGB_AutoAccept.Location = new System.Drawing.Point(12, 273);
            this.uGB_AutoAccept.Name = "uGB_AutoAccept";
            this.uGB_AutoAccept.Size = new System.Drawing.Size(532, 78);
            this.uGB_AutoAccept.TabIndex = 65;
            // 
            // uneDays
            // 
            this.uneDays.Enabled = false;
            this.uneDays.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uneDays.Location = new System.Drawing.Point(427, 51);
            this.uneDays.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.uneDays.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.uneDays.Name = "uneDays";
            this.uneDays.Size = new System.Drawing.Size(42, 22);
            this.uneDays.TabIndex = 71;
            this.uneDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.uneDays.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.uneDays.ValueChanged += new System.EventHandler(this.uneDays_ValueChanged);
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(475, 55);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel11.TabIndex = 70;
            this.ultraLabel11.Text = "дні(-в).";
            // 
            // uceAutoAccept
            // 
            this.uceAutoAccept.AutoSize = true;
            this.uceAutoAccept.Location = new System.Drawing.Point(10, 54);
            this.uceAutoAccept.Name = "uceAutoAccept";
            this.uceAutoAccept.Size = new System.Drawing.Size(338, 17);
            this.uceAutoAccept.TabIndex = 69;
            this.uceAutoAccept.Text = "Погоджувати документи, які знаходяться в програмі більше";
            this.uceAutoAccept.CheckedChanged += new System.EventHandler(this.uceAutoAccept_CheckedChanged);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(168, 10);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(63, 14);
            this.ultraLabel9.TabIndex = 68;
            this.ultraLabel9.Text = "Документи";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(10, 10);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(64, 14);
            this.ultraLabel7.TabIndex = 67;
            this.ultraLabel7.Text = "Контрагент";
            // 
            // uTE_charCodes
            // 
            this.uTE_charCodes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uTE_charCodes.Location = new System.Drawing.Point(168, 27);
            this.uTE_charCodes.Name = "uTE_charCodes";
            this.uTE_charCodes.ReadOnly = true;
            this.uTE_charCodes.Size = new System.Drawing.Size(285, 21);
            this.uTE_charCodes.TabIndex = 66;
            // 
            // uCE_Partner
            // 
            this.uCE_Partner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uCE_Partner.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = false;
            valueListItem1.DisplayText = "DBF III ";
            valueListItem2.DataValue = true;
            valueListItem2.DisplayText = "DBF VII";
            this.uCE_Partner.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uCE_Partner.Location = new System.Drawing.Point(11, 27);
            this.uCE_Partner.Name = "uCE_Partner";
            this.uCE_Partner.Size = new System.Drawing.Size(144, 21);
            this.uCE_Partner.TabIndex = 65;
            this.uCE_Partner.ValueChanged += new System.EventHandler(this.uCE_Partner_ValueChanged);
            // 
            // ub_EditAccept
            // 
            this.ub_EditAccept.Location = new System.Drawing.Point(459, 25);
            this.ub_EditAccept.Name = "ub_EditAccept";
            this.ub_EditAccept.Size = new System.Drawing.Size(51, 23);
            this.ub_EditAccept.TabIndex = 64;
            this.ub_EditAccept.Text = "...";
            this.ub_EditAccept.Click += new System.EventHandler(this.ub_EditAccept_Click);
            // 
            // ucActivationPlacement
            // 
            this.ucActivationPlacement.AutoSizeButton = false;
            this.ucActivationPlacement.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucActivationPlacement.Location = new System.Drawing.Point(0, 0);
            this.ucActivationPlacement.Name = "ucActivationPlacement";
            this.ucActivationPlacement.Size = new System.Drawing.Size(1162, 30);
            this.ucActivationPlacement.TabIndex = 62;
            // 
            // uceExportGNAU
            // 
            this.uceExportGNAU.AutoSize = true;
            this.uceExportGNAU.Location = new System.Drawing.Point(23, 179);
            this.uceExportGNAU.Name = "uceExportGNAU";
            this.uceExportGNAU.Size = new System.Drawing.Size(286, 17);
            this.uceExportGNAU.TabIndex = 61;
            this.uceExportGNAU.Text = "Вивантаження вхідних документів в форматі ДПС";
            this.uceExportGNAU.CheckedChanged += new System.EventHandler(this.uceExportGNAU_CheckedChanged);
            // 
            // uceAutoExport
            // 
            this.uceAutoExport.AutoSize = true;
            this.uceAutoExport.Location = new System.Drawing.Point(608, 30);
            this.uceAutoExport.Name = "uceAutoExport";
            this.uceAutoExport.Size = new System.Drawing.Size(384, 17);
            this.uceAutoExport.TabIndex = 57;
            this.uceAutoExport.Text = "Автоматичний експорт документів після набуття фінального статусу";
            this.uceAutoExport.CheckedChanged += new System.EventHandler(this.uceAutoExport_CheckedChanged);
            // 
            // ugbExportGNAU
            // 
            this.ugbExportGNAU.Controls.Add(this.uceOnlyRegistered);
            this.ugbExportGNAU.Controls.Add(this.uteGNAUPath);
            this.ugbExportGNAU.Controls.Add(this.ultraLabel4);
            this.ugbExportGNAU.Location = new System.Drawing.Point(13, 189);
            this.ugbExportGNAU.Name = "ugbExportGNAU";
            this.ugbExportGNAU.Size = new System.Drawing.Size(531, 70);
            this.ugbExportGNAU.TabIndex = 60;
            // 
            // uceOnlyRegistered
            // 
            this.uceOnlyRegistered.AutoSize = true;
            this.uceOnlyRegistered.Location = new System.Drawing.Point(10, 47);
            this.uceOnlyRegistered.Name = "uceOnlyRegistered";
            this.uceOnlyRegistered.Size = new System.Drawing.Size(276, 17);
            this.uceOnlyRegistered.TabIndex = 62;
            this.uceOnlyRegistered.Text = "Вивантаження тільки зареєстованих документів";
            this.uceOnlyRegistered.CheckedChanged += new System.EventHandler(this.uceOnlyRegistered_CheckedChanged);
            // 
            // uteGNAUPath
            // 
            this.uteGNAUPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton2.Text = "...";
            this.uteGNAUPath.ButtonsRight.Add(editorButton2);
            this.uteGNAUPath.Location = new System.Drawing.Point(66, 13);
            this.uteGNAUPath.Name = "uteGNAUPath";
            this.uteGNAUPath.Size = new System.Drawing.Size(293, 21);
            this.uteGNAUPath.TabIndex = 30;
            this.uteGNAUPath.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteGNAUPath_EditorButtonClick);
            this.uteGNAUPath.TextChanged += new System.EventHandler(this.uteGNAUPath_TextChanged);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel4.Location = new System.Drawing.Point(8, 18);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(35, 14);
            this.ultraLabel4.TabIndex = 29;
            this.ultraLabel4.Text = "Шлях:";
            // 
            // ugbAutoExport
            // 
            this.ugbAutoExport.Controls.Add(this.uceAddDocAttach);
            this.ugbAutoExport.Controls.Add(this.uceAddPartnerId);
            this.ugbAutoExport.Controls.Add(this.uceSplitDocsIntoFolders);
            this.ugbAutoExport.Controls.Add(this.uceAddDocProt);
            this.ugbAutoExport.Controls.Add(this.uceMergeFiles);
            this.ugbAutoExport.Controls.Add(this.ucbDocCodes);
            this.ugbAutoExport.Controls.Add(this.ultraLabel6);
            this.ugbAutoExport.Controls.Add(this.uceDBFVersion);
            this.ugbAutoExport.Controls.Add(this.ultraLabel3);
            this.ugbAutoExport.Controls.Add(this.uceAccPartner);
            this.ugbAutoExport.Controls.Add(this.uceRegERPN);
            this.ugbAutoExport.Controls.Add(this.ugDocTypes);
            this.ugbAutoExport.Controls.Add(this.ultraLabel8);
            this.ugbAutoExport.Controls.Add(this.uosExpType);
            this.ugbAutoExport.Controls.Add(this.uteExpPath);
            this.ugbAutoExport.Controls.Add(this.ultraLabel10);
            this.ugbAutoExport.Location = new System.Drawing.Point(598, 40);
            this.ugbAutoExport.Name = "ugbAutoExport";
            this.ugbAutoExport.Size = new System.Drawing.Size(561, 302);
            this.ugbAutoExport.TabIndex = 56;
            // 
            // uceAddDocAttach
            // 
            this.uceAddDocAttach.AutoSize = true;
            this.uceAddDocAttach.Location = new System.Drawing.Point(49, 181);
            this.uceAddDocAttach.Name = "uceAddDocAttach";
            this.uceAddDocAttach.Size = new System.Drawing.Size(240, 17);
            this.uceAddDocAttach.TabIndex = 70;
            this.uceAddDocAttach.Text = "Додати графічне відображення вкладень";
            this.uceAddDocAttach.CheckedChanged += new System.EventHandler(this.uceAddDocAttach_CheckedChanged);
            // 
            // uceAddPartnerId
            // 
            this.uceAddPartnerId.Location = new System.Drawing.Point(8, 260);
            this.uceAddPartnerId.Name = "uceAddPartnerId";
            this.uceAddPartnerId.Size = new System.Drawing.Size(376, 20);
            this.uceAddPartnerId.TabIndex = 69;
            this.uceAddPartnerId.Text = "Додавати ідентифікатор (ЄДРПОУ, ІПН) в ім\'я файлу";
            this.uceAddPartnerId.CheckedChanged += new System.EventHandler(this.uceAddPartnerId_CheckedChanged);
            // 
            // uceSplitDocsIntoFolders
            // 
            this.uceSplitDocsIntoFolders.Location = new System.Drawing.Point(8, 280);
            this.uceSplitDocsIntoFolders.Name = "uceSplitDocsIntoFolders";
            this.uceSplitDocsIntoFolders.Size = new System.Drawing.Size(376, 20);
            this.uceSplitDocsIntoFolders.TabIndex = 68;
            this.uceSplitDocsIntoFolders.Text = "Розбивати файли по папкам (ЄДРПОУ контрагента)";
            this.uceSplitDocsIntoFolders.CheckedChanged += new System.EventHandler(this.uceSplitDocsIntoFolders_CheckedChanged);
            // 
            // uceAddDocProt
            // 
            this.uceAddDocProt.Location = new System.Drawing.Point(49, 162);
            this.uceAddDocProt.Name = "uceAddDocProt";
            this.uceAddDocProt.Size = new System.Drawing.Size(267, 17);
            this.uceAddDocProt.TabIndex = 67;
            this.uceAddDocProt.Text = "Додати протокол по документу";
            this.uceAddDocProt.CheckedChanged += new System.EventHandler(this.uceAddDocProt_CheckedChanged);
            // 
            // uceMergeFiles
            // 
            this.uceMergeFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uceMergeFiles.AutoSize = true;
            this.uceMergeFiles.Location = new System.Drawing.Point(49, 143);
            this.uceMergeFiles.Name = "uceMergeFiles";
            this.uceMergeFiles.Size = new System.Drawing.Size(145, 17);
            this.uceMergeFiles.TabIndex = 65;
            this.uceMergeFiles.Text = "Вивантаження пакетом";
            this.uceMergeFiles.CheckedChanged += new System.EventHandler(this.uceSplitFiles_CheckedChanged);
            // 
            // ucbDocCodes
            // 
            this.ucbDocCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ucbDocCodes.CheckedListSettings.CheckStateMember = "CHECK";
            this.ucbDocCodes.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.ucbDocCodes.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.ucbDocCodes.CheckedListSettings.ListSeparator = ",";
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucbDocCodes.DisplayLayout.Appearance = appearance2;
            ultraGridColumn1.Header.Caption = "";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.MaxWidth = 30;
            ultraGridColumn2.Header.Caption = "Код";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.ucbDocCodes.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ucbDocCodes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucbDocCodes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.ucbDocCodes.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucbDocCodes.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.ucbDocCodes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucbDocCodes.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.ucbDocCodes.DisplayLayout.MaxColScrollRegions = 1;
            this.ucbDocCodes.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucbDocCodes.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucbDocCodes.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.ucbDocCodes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucbDocCodes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.ucbDocCodes.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucbDocCodes.DisplayLayout.Override.CellAppearance = appearance9;
            this.ucbDocCodes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ucbDocCodes.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.ucbDocCodes.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.ucbDocCodes.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.ucbDocCodes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucbDocCodes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.ucbDocCodes.DisplayLayout.Override.RowAppearance = appearance12;
            this.ucbDocCodes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucbDocCodes.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.ucbDocCodes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucbDocCodes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucbDocCodes.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucbDocCodes.DisplayMember = "CHARCODE";
            this.ucbDocCodes.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ucbDocCodes.Location = new System.Drawing.Point(355, 217);
            this.ucbDocCodes.Name = "ucbDocCodes";
            this.ucbDocCodes.Size = new System.Drawing.Size(200, 22);
            this.ucbDocCodes.TabIndex = 64;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(355, 197);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(165, 14);
            this.ultraLabel6.TabIndex = 62;
            this.ultraLabel6.Text = "Коди документів для обробки:";
            // 
            // uceDBFVersion
            // 
            this.uceDBFVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uceDBFVersion.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem3.DataValue = false;
            valueListItem3.DisplayText = "DBF III ";
            valueListItem4.DataValue = true;
            valueListItem4.DisplayText = "DBF VII";
            this.uceDBFVersion.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.uceDBFVersion.Location = new System.Drawing.Point(196, 202);
            this.uceDBFVersion.Name = "uceDBFVersion";
            this.uceDBFVersion.Size = new System.Drawing.Size(144, 21);
            this.uceDBFVersion.TabIndex = 61;
            this.uceDBFVersion.ValueChanged += new System.EventHandler(this.uceDBFVersion_ValueChanged);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(8, 206);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(133, 14);
            this.ultraLabel3.TabIndex = 60;
            this.ultraLabel3.Text = "Сумісніть формату DBF:";
            // 
            // uceAccPartner
            // 
            this.uceAccPartner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uceAccPartner.AutoSize = true;
            this.uceAccPartner.Location = new System.Drawing.Point(8, 242);
            this.uceAccPartner.Name = "uceAccPartner";
            this.uceAccPartner.Size = new System.Drawing.Size(146, 17);
            this.uceAccPartner.TabIndex = 59;
            this.uceAccPartner.Text = "Підтверджені покупцем";
            this.uceAccPartner.CheckedChanged += new System.EventHandler(this.uceAccPartner_CheckedChanged);
            // 
            // uceRegERPN
            // 
            this.uceRegERPN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uceRegERPN.AutoSize = true;
            this.uceRegERPN.Location = new System.Drawing.Point(8, 222);
            this.uceRegERPN.Name = "uceRegERPN";
            this.uceRegERPN.Size = new System.Drawing.Size(142, 17);
            this.uceRegERPN.TabIndex = 58;
            this.uceRegERPN.Text = "Зареєстровані в ЄРПН";
            this.uceRegERPN.CheckedChanged += new System.EventHandler(this.uceRegERPN_CheckedChanged);
            // 
            // ugDocTypes
            // 
            this.ugDocTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ugDocTypes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn4.Header.VisiblePosition = 0;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.Caption = "Назва";
            ultraGridColumn5.Header.VisiblePosition = 2;
            ultraGridColumn6.Header.Caption = "";
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn6.Width = 29;
            ultraGridColumn7.Header.VisiblePosition = 3;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 4;
            ultraGridColumn8.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            this.ugDocTypes.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ugDocTypes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocTypes.DisplayLayout.GroupByBox.Hidden = true;
            this.ugDocTypes.DisplayLayout.MaxColScrollRegions = 1;
            this.ugDocTypes.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugDocTypes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugDocTypes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocTypes.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocTypes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocTypes.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugDocTypes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ugDocTypes.Location = new System.Drawing.Point(355, 39);
            this.ugDocTypes.Name = "ugDocTypes";
            this.ugDocTypes.Size = new System.Drawing.Size(200, 152);
            this.ugDocTypes.TabIndex = 45;
            this.ugDocTypes.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDocTypes_CellChange);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel8.Location = new System.Drawing.Point(10, 39);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(27, 14);
            this.ultraLabel8.TabIndex = 32;
            this.ultraLabel8.Text = "Тип:";
            // 
            // uosExpType
            // 
            this.uosExpType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uosExpType.BackColor = System.Drawing.Color.Transparent;
            this.uosExpType.BackColorInternal = System.Drawing.Color.Transparent;
            this.uosExpType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem5.DataValue = ((short)(0));
            valueListItem5.DisplayText = "DBF";
            valueListItem6.DataValue = ((short)(1));
            valueListItem6.DisplayText = "XML";
            valueListItem7.DataValue = ((short)(2));
            valueListItem7.DisplayText = "XML в форматі обміну & PDF";
            valueListItem8.DataValue = ((short)(3));
            valueListItem8.DisplayText = "PDF з підписами";
            valueListItem9.DataValue = ((short)(4));
            valueListItem9.DisplayText = "PDF + підписи P7S";
            this.uosExpType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9});
            this.uosExpType.ItemSpacingVertical = 7;
            this.uosExpType.Location = new System.Drawing.Point(49, 38);
            this.uosExpType.Name = "uosExpType";
            this.uosExpType.Size = new System.Drawing.Size(228, 108);
            this.uosExpType.TabIndex = 31;
            this.uosExpType.ValueChanged += new System.EventHandler(this.uosExpType_ValueChanged);
            // 
            // uteExpPath
            // 
            this.uteExpPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton3.Text = "...";
            this.uteExpPath.ButtonsRight.Add(editorButton3);
            this.uteExpPath.Location = new System.Drawing.Point(63, 11);
            this.uteExpPath.Name = "uteExpPath";
            this.uteExpPath.Size = new System.Drawing.Size(277, 21);
            this.uteExpPath.TabIndex = 30;
            this.uteExpPath.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteExpPath_EditorButtonClick);
            this.uteExpPath.TextChanged += new System.EventHandler(this.uteExpPath_TextChanged);
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel10.Location = new System.Drawing.Point(8, 16);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(35, 14);
            this.ultraLabel10.TabIndex = 29;
            this.ultraLabel10.Text = "Шлях:";
            // 
            // UCProcIncomingSett
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.upMain);
            this.Name = "UCProcIncomingSett";
            this.Size = new System.Drawing.Size(1162, 366);
            ((System.ComponentModel.ISupportInitialize)(this.uceMergeDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtAdrBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSendWithoutKvt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSendQuery)).EndInit();
            this.upContainer.ClientArea.ResumeLayout(false);
            this.upContainer.ClientArea.PerformLayout();
            this.upContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceDateEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteDateEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDateBeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteDateBeg)).EndInit();
            this.upMain.ClientArea.ResumeLayout(false);
            this.upMain.ClientArea.PerformLayout();
            this.upMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceSendExciseSecondCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCE_AutoAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGB_AutoAccept)).EndInit();
            this.uGB_AutoAccept.ResumeLayout(false);
            this.uGB_AutoAccept.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAutoAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTE_charCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCE_Partner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceExportGNAU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAutoExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbExportGNAU)).EndInit();
            this.ugbExportGNAU.ResumeLayout(false);
            this.ugbExportGNAU.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceOnlyRegistered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteGNAUPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbAutoExport)).EndInit();
            this.ugbAutoExport.ResumeLayout(false);
            this.ugbAutoExport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceAddDocAttach)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAddPartnerId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSplitDocsIntoFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAddDocProt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceMergeFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbDocCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDBFVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAccPartner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceRegERPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosExpType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteExpPath)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceMergeDoc;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtAdrBook;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSendWithoutKvt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSendQuery;
        private Infragistics.Win.Misc.UltraPanel upContainer;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDateEnd;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteDateEnd;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDateBeg;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteDateBeg;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraPanel upMain;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAutoExport;
        private Infragistics.Win.Misc.UltraGroupBox ugbAutoExport;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosExpType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteExpPath;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDocTypes;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAccPartner;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceRegERPN;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceExportGNAU;
        private Infragistics.Win.Misc.UltraGroupBox ugbExportGNAU;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteGNAUPath;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOnlyRegistered;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucbDocCodes;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceDBFVersion;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceMergeFiles;
        private UCActivationPlacement ucActivationPlacement;
        private Infragistics.Win.Misc.UltraButton ub_EditAccept;
        private Infragistics.Win.Misc.UltraGroupBox uGB_AutoAccept;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCE_Partner;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTE_charCodes;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uCE_AutoAccept;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAutoAccept;
        private System.Windows.Forms.NumericUpDown uneDays;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAddDocProt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSendExciseSecondCopy;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSplitDocsIntoFolders;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAddPartnerId;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAddDocAttach;
    }
}
