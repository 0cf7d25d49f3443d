namespace EvreTix.Nakl
{
	partial class FormChangeWMDTYPE_STR
	{
		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Код, автоматически созданный конструктором форм Windows

		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.ucheSTR = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheTP = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheLIT2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtSTR = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtTP = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtLIT2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uosType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panelKO = new System.Windows.Forms.Panel();
            this.utxtLIT3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ucheLIT3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ulblTP = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ucheKod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtKod = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblKod = new Infragistics.Win.Misc.UltraLabel();
            this.uceMark7 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lKM = new Infragistics.Win.Misc.UltraLabel();
            this.uceKM = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ucbAgriculturialOperations = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ucbNaklReg = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ucheSTR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheLIT2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSTR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtLIT2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.panelKO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtLIT3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheLIT3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheKod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtKod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceMark7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceKM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbAgriculturialOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbNaklReg)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.Location = new System.Drawing.Point(321, 562);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Скасувати";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOK.Location = new System.Drawing.Point(240, 562);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            // 
            // ucheSTR
            // 
            this.ucheSTR.AutoSize = true;
            this.ucheSTR.Location = new System.Drawing.Point(10, 46);
            this.ucheSTR.Name = "ucheSTR";
            this.ucheSTR.Size = new System.Drawing.Size(14, 13);
            this.ucheSTR.TabIndex = 1;
            this.ucheSTR.CheckedChanged += new System.EventHandler(this.ucheSTR_CheckedChanged);
            // 
            // ucheTP
            // 
            this.ucheTP.AutoSize = true;
            this.ucheTP.Location = new System.Drawing.Point(10, 109);
            this.ucheTP.Name = "ucheTP";
            this.ucheTP.Size = new System.Drawing.Size(14, 13);
            this.ucheTP.TabIndex = 4;
            this.ucheTP.CheckedChanged += new System.EventHandler(this.ucheSTR_CheckedChanged);
            // 
            // ucheLIT2
            // 
            this.ucheLIT2.AutoSize = true;
            this.ucheLIT2.Location = new System.Drawing.Point(10, 187);
            this.ucheLIT2.Name = "ucheLIT2";
            this.ucheLIT2.Size = new System.Drawing.Size(14, 13);
            this.ucheLIT2.TabIndex = 7;
            this.ucheLIT2.CheckedChanged += new System.EventHandler(this.ucheSTR_CheckedChanged);
            // 
            // utxtSTR
            // 
            this.utxtSTR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            editorButton2.Key = "del";
            editorButton2.Text = " X ";
            this.utxtSTR.ButtonsRight.Add(editorButton1);
            this.utxtSTR.ButtonsRight.Add(editorButton2);
            this.utxtSTR.Location = new System.Drawing.Point(30, 43);
            this.utxtSTR.Name = "utxtSTR";
            this.utxtSTR.ReadOnly = true;
            this.utxtSTR.Size = new System.Drawing.Size(348, 21);
            this.utxtSTR.TabIndex = 2;
            this.utxtSTR.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtSTR_EditorButtonClick);
            // 
            // utxtTP
            // 
            this.utxtTP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton3.Key = "show";
            editorButton3.Text = "...";
            editorButton4.Key = "del";
            editorButton4.Text = " X ";
            this.utxtTP.ButtonsRight.Add(editorButton3);
            this.utxtTP.ButtonsRight.Add(editorButton4);
            this.utxtTP.Enabled = false;
            this.utxtTP.Location = new System.Drawing.Point(30, 106);
            this.utxtTP.Name = "utxtTP";
            this.utxtTP.ReadOnly = true;
            this.utxtTP.Size = new System.Drawing.Size(348, 21);
            this.utxtTP.TabIndex = 5;
            this.utxtTP.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtTP_EditorButtonClick);
            // 
            // utxtLIT2
            // 
            this.utxtLIT2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtLIT2.Enabled = false;
            this.utxtLIT2.Location = new System.Drawing.Point(30, 184);
            this.utxtLIT2.MaxLength = 1;
            this.utxtLIT2.Name = "utxtLIT2";
            this.utxtLIT2.Size = new System.Drawing.Size(348, 21);
            this.utxtLIT2.TabIndex = 8;
            this.utxtLIT2.Text = "У";
            this.utxtLIT2.ValueChanged += new System.EventHandler(this.utxtLIT2_ValueChanged);
            // 
            // uosType
            // 
            this.uosType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosType.CheckedIndex = 0;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "лише по виділеним записам";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "по всім записам";
            this.uosType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uosType.ItemSpacingHorizontal = 5;
            this.uosType.ItemSpacingVertical = 5;
            this.uosType.Location = new System.Drawing.Point(12, 12);
            this.uosType.Name = "uosType";
            this.uosType.Size = new System.Drawing.Size(287, 44);
            this.uosType.TabIndex = 0;
            this.uosType.Text = "лише по виділеним записам";
            this.uosType.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.panelKO);
            this.ultraGroupBox1.Controls.Add(this.ulblTP);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.utxtSTR);
            this.ultraGroupBox1.Controls.Add(this.ucheSTR);
            this.ultraGroupBox1.Controls.Add(this.utxtLIT2);
            this.ultraGroupBox1.Controls.Add(this.ucheTP);
            this.ultraGroupBox1.Controls.Add(this.utxtTP);
            this.ultraGroupBox1.Controls.Add(this.ucheLIT2);
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 62);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(384, 265);
            this.ultraGroupBox1.TabIndex = 1;
            this.ultraGroupBox1.Text = "Вид документа";
            // 
            // panelKO
            // 
            this.panelKO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelKO.Controls.Add(this.utxtLIT3);
            this.panelKO.Controls.Add(this.ultraLabel4);
            this.panelKO.Controls.Add(this.ucheLIT3);
            this.panelKO.Location = new System.Drawing.Point(6, 211);
            this.panelKO.Name = "panelKO";
            this.panelKO.Size = new System.Drawing.Size(372, 48);
            this.panelKO.TabIndex = 9;
            // 
            // utxtLIT3
            // 
            this.utxtLIT3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtLIT3.Enabled = false;
            this.utxtLIT3.Location = new System.Drawing.Point(23, 22);
            this.utxtLIT3.MaxLength = 2;
            this.utxtLIT3.Name = "utxtLIT3";
            this.utxtLIT3.Size = new System.Drawing.Size(349, 21);
            this.utxtLIT3.TabIndex = 2;
            this.utxtLIT3.Text = "КО";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(3, 5);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(260, 20);
            this.ultraLabel4.TabIndex = 0;
            this.ultraLabel4.Text = "Контрольовані операції";
            // 
            // ucheLIT3
            // 
            this.ucheLIT3.AutoSize = true;
            this.ucheLIT3.Location = new System.Drawing.Point(3, 25);
            this.ucheLIT3.Name = "ucheLIT3";
            this.ucheLIT3.Size = new System.Drawing.Size(14, 13);
            this.ucheLIT3.TabIndex = 1;
            this.ucheLIT3.CheckedChanged += new System.EventHandler(this.ucheSTR_CheckedChanged);
            // 
            // ulblTP
            // 
            this.ulblTP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ulblTP.Location = new System.Drawing.Point(12, 70);
            this.ulblTP.Name = "ulblTP";
            this.ulblTP.Size = new System.Drawing.Size(366, 30);
            this.ulblTP.TabIndex = 3;
            this.ulblTP.Text = "Тип причини у разі складення ПН або РК за окремими операціями";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(10, 19);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(260, 18);
            this.ultraLabel3.TabIndex = 0;
            this.ultraLabel3.Text = "Назва виду документа";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel2.Location = new System.Drawing.Point(10, 133);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(368, 45);
            this.ultraLabel2.TabIndex = 6;
            this.ultraLabel2.Text = "Проставляється літера \"У\" у випадку, якщо дані документа включаються до уточнюючих" +
                " розрахунків ";
            // 
            // ucheKod
            // 
            this.ucheKod.AutoSize = true;
            this.ucheKod.Location = new System.Drawing.Point(12, 363);
            this.ucheKod.Name = "ucheKod";
            this.ucheKod.Size = new System.Drawing.Size(14, 13);
            this.ucheKod.TabIndex = 3;
            this.ucheKod.CheckedChanged += new System.EventHandler(this.ucheSTR_CheckedChanged);
            // 
            // utxtKod
            // 
            editorButton5.Key = "show";
            editorButton5.Text = "...";
            editorButton6.Key = "del";
            editorButton6.Text = " X ";
            this.utxtKod.ButtonsRight.Add(editorButton5);
            this.utxtKod.ButtonsRight.Add(editorButton6);
            this.utxtKod.Enabled = false;
            this.utxtKod.Location = new System.Drawing.Point(42, 360);
            this.utxtKod.Name = "utxtKod";
            this.utxtKod.ReadOnly = true;
            this.utxtKod.Size = new System.Drawing.Size(240, 21);
            this.utxtKod.TabIndex = 4;
            this.utxtKod.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtKod_EditorButtonClick);
            // 
            // lblKod
            // 
            this.lblKod.AutoSize = true;
            this.lblKod.Location = new System.Drawing.Point(12, 340);
            this.lblKod.Name = "lblKod";
            this.lblKod.Size = new System.Drawing.Size(31, 14);
            this.lblKod.TabIndex = 2;
            this.lblKod.Text = "Код :";
            // 
            // uceMark7
            // 
            this.uceMark7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uceMark7.AutoSize = true;
            this.uceMark7.Location = new System.Drawing.Point(22, 560);
            this.uceMark7.Name = "uceMark7";
            this.uceMark7.Size = new System.Drawing.Size(89, 17);
            this.uceMark7.TabIndex = 5;
            this.uceMark7.Text = "Позначка \"7\"";
            this.uceMark7.CheckedChanged += new System.EventHandler(this.ucheSTR_CheckedChanged);
            // 
            // lKM
            // 
            this.lKM.AutoSize = true;
            this.lKM.Location = new System.Drawing.Point(12, 400);
            this.lKM.Name = "lKM";
            this.lKM.Size = new System.Drawing.Size(111, 14);
            this.lKM.TabIndex = 9;
            this.lKM.Text = "Ознака кас. методу:";
            // 
            // uceKM
            // 
            this.uceKM.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem3.DataValue = ((short)(-1));
            valueListItem3.DisplayText = "Не змінювати";
            valueListItem4.DataValue = ((short)(0));
            valueListItem4.DisplayText = "Зняти відмітку";
            valueListItem5.DataValue = ((short)(1));
            valueListItem5.DisplayText = "Встановити відмітку";
            this.uceKM.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this.uceKM.Location = new System.Drawing.Point(12, 420);
            this.uceKM.Name = "uceKM";
            this.uceKM.Size = new System.Drawing.Size(152, 21);
            this.uceKM.TabIndex = 8;
            this.uceKM.ValueChanged += new System.EventHandler(this.uceKM_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 503);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(174, 14);
            this.ultraLabel1.TabIndex = 12;
            this.ultraLabel1.Text = "Ознака здійснення с/г операцій:";
            // 
            // ucbAgriculturialOperations
            // 
            this.ucbAgriculturialOperations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ucbAgriculturialOperations.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem6.DataValue = ((short)(-1));
            valueListItem6.DisplayText = "Не змінювати";
            valueListItem7.DataValue = ((short)(0));
            valueListItem7.DisplayText = "Зняти відмітку";
            valueListItem8.DataValue = ((short)(1));
            valueListItem8.DisplayText = "Встановити відмітку";
            this.ucbAgriculturialOperations.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7,
            valueListItem8});
            this.ucbAgriculturialOperations.Location = new System.Drawing.Point(12, 523);
            this.ucbAgriculturialOperations.Name = "ucbAgriculturialOperations";
            this.ucbAgriculturialOperations.Size = new System.Drawing.Size(152, 21);
            this.ucbAgriculturialOperations.TabIndex = 11;
            this.ucbAgriculturialOperations.ValueChanged += new System.EventHandler(this.ucbAgriculturialOperations_ValueChanged);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(12, 453);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(144, 14);
            this.ultraLabel5.TabIndex = 14;
            this.ultraLabel5.Text = "Ознака реєстрації в ЄРПН";
            // 
            // ucbNaklReg
            // 
            this.ucbNaklReg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ucbNaklReg.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem9.DataValue = ((short)(-1));
            valueListItem9.DisplayText = "Не змінювати";
            valueListItem10.DataValue = ((short)(0));
            valueListItem10.DisplayText = "Зняти відмітку";
            valueListItem11.DataValue = ((short)(1));
            valueListItem11.DisplayText = "Встановити відмітку";
            this.ucbNaklReg.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem10,
            valueListItem11});
            this.ucbNaklReg.Location = new System.Drawing.Point(12, 473);
            this.ucbNaklReg.Name = "ucbNaklReg";
            this.ucbNaklReg.Size = new System.Drawing.Size(152, 21);
            this.ucbNaklReg.TabIndex = 13;
            this.ucbNaklReg.ValueChanged += new System.EventHandler(this.ucbNaklReg_ValueChanged);
            // 
            // FormChangeWMDTYPE_STR
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(408, 597);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ucbNaklReg);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ucbAgriculturialOperations);
            this.Controls.Add(this.lKM);
            this.Controls.Add(this.uceKM);
            this.Controls.Add(this.uceMark7);
            this.Controls.Add(this.lblKod);
            this.Controls.Add(this.utxtKod);
            this.Controls.Add(this.ucheKod);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.uosType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChangeWMDTYPE_STR";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Нові значення";
            this.Load += new System.EventHandler(this.FormChangeWMDTYPE_STR_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ucheSTR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheLIT2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSTR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtLIT2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.panelKO.ResumeLayout(false);
            this.panelKO.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtLIT3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheLIT3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheKod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtKod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceMark7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceKM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbAgriculturialOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbNaklReg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheSTR;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheTP;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheLIT2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtSTR;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTP;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtLIT2;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet uosType;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheKod;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtKod;
		private Infragistics.Win.Misc.UltraLabel lblKod;
		private Infragistics.Win.Misc.UltraLabel ulblTP;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceMark7;
		private System.Windows.Forms.Panel panelKO;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtLIT3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheLIT3;
		private Infragistics.Win.Misc.UltraLabel lKM;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uceKM;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucbAgriculturialOperations;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucbNaklReg;
    }
}
