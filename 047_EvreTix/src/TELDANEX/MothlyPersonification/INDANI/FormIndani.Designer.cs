namespace EvreTix.TELDANEX.MothlyPersonification.INDANI
{
    partial class FormIndani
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
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton11 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton12 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtIPN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtStavka = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtCatCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnOk = new Infragistics.Win.Misc.UltraButton();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtInsPay = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtInsIncoming = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtInconing = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucheSpecExp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheWorkBook = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.bsIndani = new System.Windows.Forms.BindingSource(this.components);
            this.utxtSecondName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtSurname = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStavka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCatCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInsPay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInsIncoming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInconing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsIndani)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSecondName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSurname)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.utxtSecondName);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox1.Controls.Add(this.utxtName);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.utxtSurname);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox1.Controls.Add(this.utxtIPN);
            this.ultraGroupBox1.Controls.Add(this.utxtStavka);
            this.ultraGroupBox1.Controls.Add(this.utxtCatCode);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(598, 189);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Застрахована особа (ЗО)";
            // 
            // utxtIPN
            // 
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtIPN.Appearance = appearance1;
            this.utxtIPN.BackColor = System.Drawing.Color.Cornsilk;
            editorButton2.Key = "show";
            editorButton2.Text = "...";
            editorButton1.Key = "del";
            editorButton1.Text = " X ";
            editorButton1.Visible = false;
            this.utxtIPN.ButtonsRight.Add(editorButton2);
            this.utxtIPN.ButtonsRight.Add(editorButton1);
            this.utxtIPN.Location = new System.Drawing.Point(252, 19);
            this.utxtIPN.MaxLength = 10;
            this.utxtIPN.Name = "utxtIPN";
            this.utxtIPN.ReadOnly = true;
            this.utxtIPN.Size = new System.Drawing.Size(140, 21);
            this.utxtIPN.TabIndex = 0;
            this.utxtIPN.Leave += new System.EventHandler(this.utxtIPN_Leave);
            this.utxtIPN.Enter += new System.EventHandler(this.utxtIPN_Enter);
            this.utxtIPN.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtIPN_EditorButtonClick);
            // 
            // utxtStavka
            // 
            appearance2.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtStavka.Appearance = appearance2;
            this.utxtStavka.BackColor = System.Drawing.Color.Cornsilk;
            editorButton4.Key = "show";
            editorButton4.Text = "...";
            editorButton3.Key = "del";
            editorButton3.Text = " X ";
            editorButton3.Visible = false;
            this.utxtStavka.ButtonsRight.Add(editorButton4);
            this.utxtStavka.ButtonsRight.Add(editorButton3);
            this.utxtStavka.Location = new System.Drawing.Point(252, 154);
            this.utxtStavka.MaxLength = 1000;
            this.utxtStavka.Name = "utxtStavka";
            this.utxtStavka.ReadOnly = true;
            this.utxtStavka.Size = new System.Drawing.Size(332, 21);
            this.utxtStavka.TabIndex = 5;
            this.utxtStavka.Leave += new System.EventHandler(this.utxtIPN_Leave);
            this.utxtStavka.Enter += new System.EventHandler(this.utxtIPN_Enter);
            this.utxtStavka.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtStavka_EditorButtonClick);
            // 
            // utxtCatCode
            // 
            appearance3.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtCatCode.Appearance = appearance3;
            this.utxtCatCode.BackColor = System.Drawing.Color.Cornsilk;
            editorButton6.Key = "show";
            editorButton6.Text = "...";
            editorButton5.Key = "del";
            editorButton5.Text = " X ";
            editorButton5.Visible = false;
            this.utxtCatCode.ButtonsRight.Add(editorButton6);
            this.utxtCatCode.ButtonsRight.Add(editorButton5);
            this.utxtCatCode.Location = new System.Drawing.Point(252, 127);
            this.utxtCatCode.MaxLength = 1000;
            this.utxtCatCode.Name = "utxtCatCode";
            this.utxtCatCode.ReadOnly = true;
            this.utxtCatCode.Size = new System.Drawing.Size(332, 21);
            this.utxtCatCode.TabIndex = 4;
            this.utxtCatCode.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtCatCode_EditorButtonClick);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(10, 158);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(201, 14);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "Код типу ставки і страхового внеску :";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(10, 131);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(98, 14);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Код категорії ЗО :";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(10, 23);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(236, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Номер облікової картки ЗО по ДРФО ДПС :";
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOk.Location = new System.Drawing.Point(455, 361);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.Size = new System.Drawing.Size(75, 23);
            this.ubtnOk.TabIndex = 3;
            this.ubtnOk.Text = "ОК";
            this.ubtnOk.Click += new System.EventHandler(this.ubtnOk_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(536, 361);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 4;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.utxtInsPay);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox2.Controls.Add(this.utxtInsIncoming);
            this.ultraGroupBox2.Controls.Add(this.utxtInconing);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox2.Location = new System.Drawing.Point(12, 207);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(598, 101);
            this.ultraGroupBox2.TabIndex = 1;
            this.ultraGroupBox2.Text = "Заробіток";
            // 
            // utxtInsPay
            // 
            this.utxtInsPay.Location = new System.Drawing.Point(456, 69);
            this.utxtInsPay.MaxLength = 10;
            this.utxtInsPay.Name = "utxtInsPay";
            this.utxtInsPay.Size = new System.Drawing.Size(128, 21);
            this.utxtInsPay.TabIndex = 2;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(5, 73);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(349, 14);
            this.ultraLabel7.TabIndex = 10;
            this.ultraLabel7.Text = "Сума страхових внесків за звітний місяць (із заробітку / доходу) :";
            // 
            // utxtInsIncoming
            // 
            this.utxtInsIncoming.Location = new System.Drawing.Point(456, 42);
            this.utxtInsIncoming.MaxLength = 10;
            this.utxtInsIncoming.Name = "utxtInsIncoming";
            this.utxtInsIncoming.Size = new System.Drawing.Size(128, 21);
            this.utxtInsIncoming.TabIndex = 1;
            // 
            // utxtInconing
            // 
            this.utxtInconing.Location = new System.Drawing.Point(456, 15);
            this.utxtInconing.MaxLength = 10;
            this.utxtInconing.Name = "utxtInconing";
            this.utxtInconing.Size = new System.Drawing.Size(128, 21);
            this.utxtInconing.TabIndex = 0;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(5, 39);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(441, 29);
            this.ultraLabel6.TabIndex = 7;
            this.ultraLabel6.Text = "Сума нарахованого заробітку / доходу у межах максимальної величини, на яку нарах" +
    "овуються страхові внески :";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(5, 19);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(445, 14);
            this.ultraLabel5.TabIndex = 6;
            this.ultraLabel5.Text = "Загальна сума нарахованого заробітку / доходу (усього з початку звітного місяця" +
    ") :";
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.ucheSpecExp);
            this.ultraGroupBox3.Controls.Add(this.ucheWorkBook);
            this.ultraGroupBox3.Location = new System.Drawing.Point(12, 314);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(222, 73);
            this.ultraGroupBox3.TabIndex = 2;
            this.ultraGroupBox3.Text = "Інше";
            // 
            // ucheSpecExp
            // 
            this.ucheSpecExp.Location = new System.Drawing.Point(10, 45);
            this.ucheSpecExp.Name = "ucheSpecExp";
            this.ucheSpecExp.Size = new System.Drawing.Size(206, 20);
            this.ucheSpecExp.TabIndex = 1;
            this.ucheSpecExp.Text = "Ознака наявності спец стажу";
            this.ucheSpecExp.Leave += new System.EventHandler(this.utxtIPN_Leave);
            this.ucheSpecExp.Enter += new System.EventHandler(this.utxtIPN_Enter);
            // 
            // ucheWorkBook
            // 
            this.ucheWorkBook.Location = new System.Drawing.Point(10, 19);
            this.ucheWorkBook.Name = "ucheWorkBook";
            this.ucheWorkBook.Size = new System.Drawing.Size(206, 20);
            this.ucheWorkBook.TabIndex = 0;
            this.ucheWorkBook.Text = "Ознака наявності трудової книжки";
            // 
            // utxtSecondName
            // 
            appearance4.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtSecondName.Appearance = appearance4;
            this.utxtSecondName.BackColor = System.Drawing.Color.Cornsilk;
            editorButton8.Key = "show";
            editorButton8.Text = "...";
            editorButton7.Key = "del";
            editorButton7.Text = " X ";
            editorButton7.Visible = false;
            this.utxtSecondName.ButtonsRight.Add(editorButton8);
            this.utxtSecondName.ButtonsRight.Add(editorButton7);
            this.utxtSecondName.Location = new System.Drawing.Point(252, 100);
            this.utxtSecondName.MaxLength = 250;
            this.utxtSecondName.Name = "utxtSecondName";
            this.utxtSecondName.ReadOnly = true;
            this.utxtSecondName.Size = new System.Drawing.Size(332, 21);
            this.utxtSecondName.TabIndex = 3;
            this.utxtSecondName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtIPN_EditorButtonClick);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(10, 104);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(73, 14);
            this.ultraLabel8.TabIndex = 12;
            this.ultraLabel8.Text = "По батькові :";
            // 
            // utxtName
            // 
            appearance5.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtName.Appearance = appearance5;
            this.utxtName.BackColor = System.Drawing.Color.Cornsilk;
            editorButton10.Key = "show";
            editorButton10.Text = "...";
            editorButton9.Key = "del";
            editorButton9.Text = " X ";
            editorButton9.Visible = false;
            this.utxtName.ButtonsRight.Add(editorButton10);
            this.utxtName.ButtonsRight.Add(editorButton9);
            this.utxtName.Location = new System.Drawing.Point(252, 73);
            this.utxtName.MaxLength = 250;
            this.utxtName.Name = "utxtName";
            this.utxtName.ReadOnly = true;
            this.utxtName.Size = new System.Drawing.Size(332, 21);
            this.utxtName.TabIndex = 2;
            this.utxtName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtIPN_EditorButtonClick);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(10, 77);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel2.TabIndex = 11;
            this.ultraLabel2.Text = "Ім\'я :";
            // 
            // utxtSurname
            // 
            appearance6.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtSurname.Appearance = appearance6;
            this.utxtSurname.BackColor = System.Drawing.Color.Cornsilk;
            editorButton12.Key = "show";
            editorButton12.Text = "...";
            editorButton11.Key = "del";
            editorButton11.Text = " X ";
            editorButton11.Visible = false;
            this.utxtSurname.ButtonsRight.Add(editorButton12);
            this.utxtSurname.ButtonsRight.Add(editorButton11);
            this.utxtSurname.Location = new System.Drawing.Point(252, 46);
            this.utxtSurname.MaxLength = 250;
            this.utxtSurname.Name = "utxtSurname";
            this.utxtSurname.ReadOnly = true;
            this.utxtSurname.Size = new System.Drawing.Size(332, 21);
            this.utxtSurname.TabIndex = 1;
            this.utxtSurname.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtIPN_EditorButtonClick);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(10, 50);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel9.TabIndex = 8;
            this.ultraLabel9.Text = "Прізвище :";
            // 
            // FormIndani
            // 
            this.AcceptButton = this.ubtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(623, 396);
            this.Controls.Add(this.ultraGroupBox3);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnOk);
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormIndani";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Таблиця 6 додатку 4. Відомості про нарахування заробітку(доходу) застрахованим о" +
    "собам";
            this.Load += new System.EventHandler(this.FormIndani_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStavka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCatCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInsPay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInsIncoming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInconing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsIndani)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSecondName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSurname)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton ubtnOk;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtStavka;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtCatCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtInsIncoming;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtInconing;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheSpecExp;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheWorkBook;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtInsPay;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private System.Windows.Forms.BindingSource bsIndani;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIPN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtSecondName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtSurname;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
    }
}
