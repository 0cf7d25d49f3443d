namespace EvreTix.RTFDoc.UnifiedImport
{
    partial class FormDBFImport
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
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.uteControlFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteMainNN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteTab1NN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteMainAdd2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteTab1Add2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.uteKvt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.uteMainExtr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.uteTab1Extr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l1 = new Infragistics.Win.Misc.UltraLabel();
            this.cbEncoding = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.upMain = new Infragistics.Win.Misc.UltraPanel();
            this.uteDocSign = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.upExtraction = new Infragistics.Win.Misc.UltraPanel();
            this.uteTab2Extr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ubButtons = new Infragistics.Win.Misc.UltraPanel();
            this.ubImport = new DevExpress.XtraEditors.SimpleButton();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.uteControlFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteMainNN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTab1NN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteMainAdd2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTab1Add2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteKvt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteMainExtr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTab1Extr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEncoding)).BeginInit();
            this.upMain.ClientArea.SuspendLayout();
            this.upMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteDocSign)).BeginInit();
            this.upExtraction.ClientArea.SuspendLayout();
            this.upExtraction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteTab2Extr)).BeginInit();
            this.ubButtons.ClientArea.SuspendLayout();
            this.ubButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(11, 8);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(111, 14);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "Управляючий файл:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(10, 65);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(204, 14);
            this.ultraLabel2.TabIndex = 4;
            this.ultraLabel2.Text = "Файл головної частини документа ПН";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(11, 119);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(212, 14);
            this.ultraLabel3.TabIndex = 6;
            this.ultraLabel3.Text = "Файл табличної частини документа ПН";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(12, 170);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(243, 14);
            this.ultraLabel4.TabIndex = 8;
            this.ultraLabel4.Text = "Файл головної частини документа Додаток 2";
            // 
            // uteControlFile
            // 
            this.uteControlFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            editorButton1.Text = "...";
            this.uteControlFile.ButtonsRight.Add(editorButton1);
            this.uteControlFile.Location = new System.Drawing.Point(12, 33);
            this.uteControlFile.Name = "uteControlFile";
            this.uteControlFile.ReadOnly = true;
            this.uteControlFile.Size = new System.Drawing.Size(563, 21);
            this.uteControlFile.TabIndex = 3;
            this.uteControlFile.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.EditorButtonClick);
            // 
            // uteMainNN
            // 
            this.uteMainNN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            editorButton2.Text = "...";
            this.uteMainNN.ButtonsRight.Add(editorButton2);
            this.uteMainNN.Location = new System.Drawing.Point(12, 85);
            this.uteMainNN.Name = "uteMainNN";
            this.uteMainNN.ReadOnly = true;
            this.uteMainNN.Size = new System.Drawing.Size(563, 21);
            this.uteMainNN.TabIndex = 11;
            this.uteMainNN.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.EditorButtonClick);
            // 
            // uteTab1NN
            // 
            this.uteTab1NN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            editorButton3.Text = "...";
            this.uteTab1NN.ButtonsRight.Add(editorButton3);
            this.uteTab1NN.Location = new System.Drawing.Point(12, 139);
            this.uteTab1NN.Name = "uteTab1NN";
            this.uteTab1NN.ReadOnly = true;
            this.uteTab1NN.Size = new System.Drawing.Size(563, 21);
            this.uteTab1NN.TabIndex = 12;
            this.uteTab1NN.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.EditorButtonClick);
            // 
            // uteMainAdd2
            // 
            this.uteMainAdd2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            editorButton4.Text = "...";
            this.uteMainAdd2.ButtonsRight.Add(editorButton4);
            this.uteMainAdd2.Location = new System.Drawing.Point(12, 190);
            this.uteMainAdd2.Name = "uteMainAdd2";
            this.uteMainAdd2.ReadOnly = true;
            this.uteMainAdd2.Size = new System.Drawing.Size(563, 21);
            this.uteMainAdd2.TabIndex = 13;
            this.uteMainAdd2.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.EditorButtonClick);
            // 
            // uteTab1Add2
            // 
            this.uteTab1Add2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            editorButton5.Text = "...";
            this.uteTab1Add2.ButtonsRight.Add(editorButton5);
            this.uteTab1Add2.Location = new System.Drawing.Point(12, 243);
            this.uteTab1Add2.Name = "uteTab1Add2";
            this.uteTab1Add2.ReadOnly = true;
            this.uteTab1Add2.Size = new System.Drawing.Size(563, 21);
            this.uteTab1Add2.TabIndex = 15;
            this.uteTab1Add2.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.EditorButtonClick);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(12, 223);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(250, 14);
            this.ultraLabel5.TabIndex = 14;
            this.ultraLabel5.Text = "Файл табличної частини документа Додаток 2";
            // 
            // uteKvt
            // 
            this.uteKvt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            editorButton6.Text = "...";
            this.uteKvt.ButtonsRight.Add(editorButton6);
            this.uteKvt.Location = new System.Drawing.Point(12, 296);
            this.uteKvt.Name = "uteKvt";
            this.uteKvt.ReadOnly = true;
            this.uteKvt.Size = new System.Drawing.Size(563, 21);
            this.uteKvt.TabIndex = 17;
            this.uteKvt.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.EditorButtonClick);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(12, 276);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(87, 14);
            this.ultraLabel6.TabIndex = 16;
            this.ultraLabel6.Text = "Файл квитанцій";
            // 
            // uteMainExtr
            // 
            this.uteMainExtr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            editorButton7.Text = "...";
            this.uteMainExtr.ButtonsRight.Add(editorButton7);
            this.uteMainExtr.Location = new System.Drawing.Point(12, 31);
            this.uteMainExtr.Name = "uteMainExtr";
            this.uteMainExtr.ReadOnly = true;
            this.uteMainExtr.Size = new System.Drawing.Size(564, 21);
            this.uteMainExtr.TabIndex = 19;
            this.uteMainExtr.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.EditorButtonClick);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(12, 11);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(206, 14);
            this.ultraLabel7.TabIndex = 18;
            this.ultraLabel7.Text = "Файл головної частини витягу з ЄРПН";
            // 
            // uteTab1Extr
            // 
            this.uteTab1Extr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            editorButton8.Text = "...";
            this.uteTab1Extr.ButtonsRight.Add(editorButton8);
            this.uteTab1Extr.Location = new System.Drawing.Point(12, 87);
            this.uteTab1Extr.Name = "uteTab1Extr";
            this.uteTab1Extr.ReadOnly = true;
            this.uteTab1Extr.Size = new System.Drawing.Size(564, 21);
            this.uteTab1Extr.TabIndex = 21;
            this.uteTab1Extr.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.EditorButtonClick);
            // 
            // l1
            // 
            this.l1.AutoSize = true;
            this.l1.Location = new System.Drawing.Point(12, 67);
            this.l1.Name = "l1";
            this.l1.Size = new System.Drawing.Size(224, 14);
            this.l1.TabIndex = 20;
            this.l1.Text = "Файл табличної частини 1 Витягу з ЄРПН";
            // 
            // cbEncoding
            // 
            this.cbEncoding.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Windows-1251";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "DOS-866";
            this.cbEncoding.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cbEncoding.Location = new System.Drawing.Point(134, 19);
            this.cbEncoding.Name = "cbEncoding";
            this.cbEncoding.Size = new System.Drawing.Size(122, 21);
            this.cbEncoding.TabIndex = 22;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(12, 23);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(65, 14);
            this.ultraLabel9.TabIndex = 23;
            this.ultraLabel9.Text = "Кодировка:";
            // 
            // upMain
            // 
            // 
            // upMain.ClientArea
            // 
            this.upMain.ClientArea.Controls.Add(this.uteDocSign);
            this.upMain.ClientArea.Controls.Add(this.ultraLabel10);
            this.upMain.ClientArea.Controls.Add(this.ultraLabel1);
            this.upMain.ClientArea.Controls.Add(this.uteControlFile);
            this.upMain.ClientArea.Controls.Add(this.ultraLabel2);
            this.upMain.ClientArea.Controls.Add(this.ultraLabel3);
            this.upMain.ClientArea.Controls.Add(this.uteKvt);
            this.upMain.ClientArea.Controls.Add(this.ultraLabel4);
            this.upMain.ClientArea.Controls.Add(this.ultraLabel6);
            this.upMain.ClientArea.Controls.Add(this.uteMainNN);
            this.upMain.ClientArea.Controls.Add(this.uteTab1Add2);
            this.upMain.ClientArea.Controls.Add(this.uteTab1NN);
            this.upMain.ClientArea.Controls.Add(this.ultraLabel5);
            this.upMain.ClientArea.Controls.Add(this.uteMainAdd2);
            this.upMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.upMain.Location = new System.Drawing.Point(0, 0);
            this.upMain.Name = "upMain";
            this.upMain.Size = new System.Drawing.Size(599, 370);
            this.upMain.TabIndex = 24;
            // 
            // uteDocSign
            // 
            this.uteDocSign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            editorButton9.Text = "...";
            this.uteDocSign.ButtonsRight.Add(editorButton9);
            this.uteDocSign.Location = new System.Drawing.Point(12, 343);
            this.uteDocSign.Name = "uteDocSign";
            this.uteDocSign.ReadOnly = true;
            this.uteDocSign.Size = new System.Drawing.Size(563, 21);
            this.uteDocSign.TabIndex = 19;
            this.uteDocSign.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.EditorButtonClick);
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(12, 323);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(78, 14);
            this.ultraLabel10.TabIndex = 18;
            this.ultraLabel10.Text = "Файл підписів";
            // 
            // upExtraction
            // 
            // 
            // upExtraction.ClientArea
            // 
            this.upExtraction.ClientArea.Controls.Add(this.uteMainExtr);
            this.upExtraction.ClientArea.Controls.Add(this.ultraLabel7);
            this.upExtraction.ClientArea.Controls.Add(this.uteTab1Extr);
            this.upExtraction.ClientArea.Controls.Add(this.l1);
            this.upExtraction.ClientArea.Controls.Add(this.uteTab2Extr);
            this.upExtraction.ClientArea.Controls.Add(this.ultraLabel8);
            this.upExtraction.Dock = System.Windows.Forms.DockStyle.Top;
            this.upExtraction.Location = new System.Drawing.Point(0, 370);
            this.upExtraction.Name = "upExtraction";
            this.upExtraction.Size = new System.Drawing.Size(599, 164);
            this.upExtraction.TabIndex = 25;
            // 
            // uteTab2Extr
            // 
            this.uteTab2Extr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            editorButton10.Text = "...";
            this.uteTab2Extr.ButtonsRight.Add(editorButton10);
            this.uteTab2Extr.Location = new System.Drawing.Point(12, 140);
            this.uteTab2Extr.Name = "uteTab2Extr";
            this.uteTab2Extr.ReadOnly = true;
            this.uteTab2Extr.Size = new System.Drawing.Size(564, 21);
            this.uteTab2Extr.TabIndex = 28;
            this.uteTab2Extr.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.EditorButtonClick);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(11, 120);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(224, 14);
            this.ultraLabel8.TabIndex = 27;
            this.ultraLabel8.Text = "Файл табличної частини 2 Витягу з ЄРПН";
            // 
            // ubButtons
            // 
            // 
            // ubButtons.ClientArea
            // 
            this.ubButtons.ClientArea.Controls.Add(this.ubImport);
            this.ubButtons.ClientArea.Controls.Add(this.ubCancel);
            this.ubButtons.ClientArea.Controls.Add(this.cbEncoding);
            this.ubButtons.ClientArea.Controls.Add(this.ultraLabel9);
            this.ubButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ubButtons.Location = new System.Drawing.Point(0, 536);
            this.ubButtons.Name = "ubButtons";
            this.ubButtons.Size = new System.Drawing.Size(599, 58);
            this.ubButtons.TabIndex = 26;
            // 
            // ubImport
            // 
            this.ubImport.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubImport.Appearance.Options.UseFont = true;
            this.ubImport.AutoWidthInLayoutControl = true;
            this.ubImport.Location = new System.Drawing.Point(352, 15);
            this.ubImport.Name = "ubImport";
            this.ubImport.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubImport.Size = new System.Drawing.Size(93, 30);
            this.ubImport.TabIndex = 0;
            this.ubImport.Text = "Імпорт";
            this.ubImport.Click += new System.EventHandler(this.ubImport_Click);
            // 
            // ubCancel
            // 
            this.ubCancel.AllowFocus = false;
            this.ubCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(487, 16);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCancel.Size = new System.Drawing.Size(88, 29);
            this.ubCancel.TabIndex = 1;
            this.ubCancel.Text = "Скасувати";
            // 
            // FormDBFImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 594);
            this.Controls.Add(this.ubButtons);
            this.Controls.Add(this.upExtraction);
            this.Controls.Add(this.upMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.AcceptButton = this.ubImport;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDBFImport";
            this.Text = "Імпорт ПН/Додатків 2 з DBF";
            this.Load += new System.EventHandler(this.FormDBFImport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uteControlFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteMainNN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTab1NN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteMainAdd2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTab1Add2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteKvt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteMainExtr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTab1Extr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEncoding)).EndInit();
            this.upMain.ClientArea.ResumeLayout(false);
            this.upMain.ClientArea.PerformLayout();
            this.upMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uteDocSign)).EndInit();
            this.upExtraction.ClientArea.ResumeLayout(false);
            this.upExtraction.ClientArea.PerformLayout();
            this.upExtraction.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uteTab2Extr)).EndInit();
            this.ubButtons.ClientArea.ResumeLayout(false);
            this.ubButtons.ClientArea.PerformLayout();
            this.ubButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteControlFile;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteMainNN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteTab1NN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteMainAdd2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteTab1Add2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteKvt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteMainExtr;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteTab1Extr;
        private Infragistics.Win.Misc.UltraLabel l1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbEncoding;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraPanel upMain;
        private Infragistics.Win.Misc.UltraPanel upExtraction;
        private Infragistics.Win.Misc.UltraPanel ubButtons;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteTab2Extr;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteDocSign;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private DevExpress.XtraEditors.SimpleButton ubImport;
        private DevExpress.XtraEditors.SimpleButton ubCancel;
    }
}
