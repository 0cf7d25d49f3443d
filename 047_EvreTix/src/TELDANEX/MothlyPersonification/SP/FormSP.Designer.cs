namespace EvreTix.TELDANEX.MothlyPersonification.SP
{
    partial class FormSP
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtSecondName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtSurname = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtIPN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ubtnOk = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtEnd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtBeg = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.spBS = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSecondName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSurname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spBS)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.utxtSecondName);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox1.Controls.Add(this.utxtName);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox1.Controls.Add(this.utxtSurname);
            this.ultraGroupBox1.Controls.Add(this.utxtIPN);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(598, 133);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Застрахована особа (ЗО)";
            // 
            // utxtSecondName
            // 
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtSecondName.Appearance = appearance1;
            this.utxtSecondName.BackColor = System.Drawing.Color.Cornsilk;
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            editorButton2.Key = "del";
            editorButton2.Text = " X ";
            editorButton2.Visible = false;
            this.utxtSecondName.ButtonsRight.Add(editorButton1);
            this.utxtSecondName.ButtonsRight.Add(editorButton2);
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
            this.ultraLabel8.TabIndex = 6;
            this.ultraLabel8.Text = "По батькові :";
            // 
            // utxtName
            // 
            appearance2.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtName.Appearance = appearance2;
            this.utxtName.BackColor = System.Drawing.Color.Cornsilk;
            editorButton3.Key = "show";
            editorButton3.Text = "...";
            editorButton4.Key = "del";
            editorButton4.Text = " X ";
            editorButton4.Visible = false;
            this.utxtName.ButtonsRight.Add(editorButton3);
            this.utxtName.ButtonsRight.Add(editorButton4);
            this.utxtName.Location = new System.Drawing.Point(252, 73);
            this.utxtName.MaxLength = 250;
            this.utxtName.Name = "utxtName";
            this.utxtName.ReadOnly = true;
            this.utxtName.Size = new System.Drawing.Size(332, 21);
            this.utxtName.TabIndex = 2;
            this.utxtName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtIPN_EditorButtonClick);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(10, 77);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel7.TabIndex = 4;
            this.ultraLabel7.Text = "Ім\'я :";
            // 
            // utxtSurname
            // 
            appearance3.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtSurname.Appearance = appearance3;
            this.utxtSurname.BackColor = System.Drawing.Color.Cornsilk;
            editorButton5.Key = "show";
            editorButton5.Text = "...";
            editorButton6.Key = "del";
            editorButton6.Text = " X ";
            editorButton6.Visible = false;
            this.utxtSurname.ButtonsRight.Add(editorButton5);
            this.utxtSurname.ButtonsRight.Add(editorButton6);
            this.utxtSurname.Location = new System.Drawing.Point(252, 46);
            this.utxtSurname.MaxLength = 250;
            this.utxtSurname.Name = "utxtSurname";
            this.utxtSurname.ReadOnly = true;
            this.utxtSurname.Size = new System.Drawing.Size(332, 21);
            this.utxtSurname.TabIndex = 1;
            this.utxtSurname.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtIPN_EditorButtonClick);
            // 
            // utxtIPN
            // 
            appearance4.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtIPN.Appearance = appearance4;
            this.utxtIPN.BackColor = System.Drawing.Color.Cornsilk;
            editorButton7.Key = "show";
            editorButton7.Text = "...";
            editorButton8.Key = "del";
            editorButton8.Text = " X ";
            editorButton8.Visible = false;
            this.utxtIPN.ButtonsRight.Add(editorButton7);
            this.utxtIPN.ButtonsRight.Add(editorButton8);
            this.utxtIPN.Location = new System.Drawing.Point(252, 19);
            this.utxtIPN.MaxLength = 10;
            this.utxtIPN.Name = "utxtIPN";
            this.utxtIPN.ReadOnly = true;
            this.utxtIPN.Size = new System.Drawing.Size(140, 21);
            this.utxtIPN.TabIndex = 0;
            this.utxtIPN.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtIPN_EditorButtonClick);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(10, 50);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Прізвище :";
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
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(537, 200);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 3;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOk.Location = new System.Drawing.Point(456, 200);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.Size = new System.Drawing.Size(75, 23);
            this.ubtnOk.TabIndex = 2;
            this.ubtnOk.Text = "ОК";
            this.ubtnOk.Click += new System.EventHandler(this.ubtnOk_Click);
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.utxtEnd);
            this.ultraGroupBox4.Controls.Add(this.utxtBeg);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox4.Location = new System.Drawing.Point(12, 151);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(172, 76);
            this.ultraGroupBox4.TabIndex = 1;
            this.ultraGroupBox4.Text = "Трудові відносини";
            // 
            // utxtEnd
            // 
            this.utxtEnd.Location = new System.Drawing.Point(120, 41);
            this.utxtEnd.Name = "utxtEnd";
            this.utxtEnd.Size = new System.Drawing.Size(35, 21);
            this.utxtEnd.TabIndex = 1;
            this.utxtEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtBeg_KeyPress);
            // 
            // utxtBeg
            // 
            this.utxtBeg.Location = new System.Drawing.Point(120, 14);
            this.utxtBeg.Name = "utxtBeg";
            this.utxtBeg.Size = new System.Drawing.Size(35, 21);
            this.utxtBeg.TabIndex = 0;
            this.utxtBeg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtBeg_KeyPress);
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(10, 45);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(104, 14);
            this.ultraLabel11.TabIndex = 4;
            this.ultraLabel11.Text = "День припинення :";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(10, 19);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(82, 14);
            this.ultraLabel10.TabIndex = 3;
            this.ultraLabel10.Text = "День початку :";
            // 
            // FormSP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 235);
            this.Controls.Add(this.ultraGroupBox4);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnOk);
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.Name = "FormSP";
            this.Text = "СП";
            this.Load += new System.EventHandler(this.FormSP_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSecondName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSurname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtIPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spBS)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtSecondName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtSurname;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtIPN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.Misc.UltraButton ubtnOk;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtEnd;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtBeg;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private System.Windows.Forms.BindingSource spBS;
    }
}
