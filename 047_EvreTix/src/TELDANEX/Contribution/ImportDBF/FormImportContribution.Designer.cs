namespace EvreTix.TELDANEX.Contribution.ImportDBF
{
    partial class FormImportContribution
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1_1 = new Infragistics.Win.UltraWinEditors.EditorButton("btnShow");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2_1 = new Infragistics.Win.UltraWinEditors.EditorButton("btnDel");
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uceCodePage = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnOk = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtTbl9 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtTbl8 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtTbl7 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtTbl6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtTbl5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtImportDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceCodePage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImportDir)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.uceCodePage);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(355, 80);
            this.ultraGroupBox3.TabIndex = 5;
            this.ultraGroupBox3.Text = "Кодування";
            // 
            // uceCodePage
            // 
            this.uceCodePage.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem7.DataValue = 0;
            valueListItem7.DisplayText = "WIN 1251";
            valueListItem8.DataValue = 1;
            valueListItem8.DisplayText = "DOS 866";
            valueListItem9.DataValue = 2;
            valueListItem9.DisplayText = "DOS 866 UKR";
            this.uceCodePage.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9});
            this.uceCodePage.Location = new System.Drawing.Point(16, 49);
            this.uceCodePage.Name = "uceCodePage";
            this.uceCodePage.Size = new System.Drawing.Size(308, 21);
            this.uceCodePage.TabIndex = 0;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(8, 30);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(110, 14);
            this.ultraLabel7.TabIndex = 0;
            this.ultraLabel7.Text = "Оберіть кодування :";
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnOk.Appearance.Options.UseFont = true;
            this.ubtnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubtnOk.Location = new System.Drawing.Point(187, 426);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.Size = new System.Drawing.Size(75, 23);
            this.ubtnOk.TabIndex = 8;
            this.ubtnOk.Text = "ОК";
            this.ubtnOk.Click += new System.EventHandler(this.ubtnOk_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubtnCancel.Location = new System.Drawing.Point(268, 426);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 9;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.utxtTbl9);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox2.Controls.Add(this.utxtTbl8);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox2.Controls.Add(this.utxtTbl7);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox2.Controls.Add(this.utxtTbl6);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox2.Controls.Add(this.utxtTbl5);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 140);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(355, 270);
            this.ultraGroupBox2.TabIndex = 7;
            this.ultraGroupBox2.Text = "Оберіть файли для імпорту";
            // 
            // utxtTbl9
            // 
            editorButton1.Text = "...";
            this.utxtTbl9.ButtonsRight.Add(editorButton1);
            this.utxtTbl9.Location = new System.Drawing.Point(15, 238);
            this.utxtTbl9.Name = "utxtTbl9";
            this.utxtTbl9.Size = new System.Drawing.Size(309, 21);
            this.utxtTbl9.TabIndex = 4;
            this.utxtTbl9.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtTbl9_EditorButtonClick);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(8, 218);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel5.TabIndex = 8;
            this.ultraLabel5.Text = "Таблиця №9";
            // 
            // utxtTbl8
            // 
            editorButton2.Text = "...";
            this.utxtTbl8.ButtonsRight.Add(editorButton2);
            this.utxtTbl8.Location = new System.Drawing.Point(15, 191);
            this.utxtTbl8.Name = "utxtTbl8";
            this.utxtTbl8.Size = new System.Drawing.Size(309, 21);
            this.utxtTbl8.TabIndex = 3;
            this.utxtTbl8.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtTbl8_EditorButtonClick);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(8, 171);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel4.TabIndex = 6;
            this.ultraLabel4.Text = "Таблиця №8";
            // 
            // utxtTbl7
            // 
            editorButton3.Text = "...";
            this.utxtTbl7.ButtonsRight.Add(editorButton3);
            this.utxtTbl7.Location = new System.Drawing.Point(15, 144);
            this.utxtTbl7.Name = "utxtTbl7";
            this.utxtTbl7.Size = new System.Drawing.Size(309, 21);
            this.utxtTbl7.TabIndex = 2;
            this.utxtTbl7.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtTbl7_EditorButtonClick);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(8, 124);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Таблиця №7";
            // 
            // utxtTbl6
            // 
            editorButton4.Text = "...";
            this.utxtTbl6.ButtonsRight.Add(editorButton4);
            this.utxtTbl6.Location = new System.Drawing.Point(15, 97);
            this.utxtTbl6.Name = "utxtTbl6";
            this.utxtTbl6.Size = new System.Drawing.Size(309, 21);
            this.utxtTbl6.TabIndex = 1;
            this.utxtTbl6.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtTbl6_EditorButtonClick);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(8, 77);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Таблиця №6";
            // 
            // utxtTbl5
            // 
            editorButton5.Text = "...";
            this.utxtTbl5.ButtonsRight.Add(editorButton5);
            this.utxtTbl5.Location = new System.Drawing.Point(15, 50);
            this.utxtTbl5.Name = "utxtTbl5";
            this.utxtTbl5.Size = new System.Drawing.Size(309, 21);
            this.utxtTbl5.TabIndex = 0;
            this.utxtTbl5.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtTbl5_EditorButtonClick);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(8, 30);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Taблиця №5";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.utxtImportDir);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 80);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(355, 60);
            this.ultraGroupBox1.TabIndex = 6;
            this.ultraGroupBox1.Text = "Оберіть каталог для імпорту";
            // 
            // utxtImportDir
            // 
            editorButton1_1.Key = "btnShow";
            editorButton1_1.Text = "...";
            editorButton2_1.Key = "btnDel";
            editorButton2_1.Text = " X ";
            this.utxtImportDir.ButtonsRight.Add(editorButton1_1);
            this.utxtImportDir.ButtonsRight.Add(editorButton2_1);
            this.utxtImportDir.Location = new System.Drawing.Point(15, 30);
            this.utxtImportDir.Name = "utxtImportDir";
            this.utxtImportDir.Size = new System.Drawing.Size(308, 21);
            this.utxtImportDir.TabIndex = 0;
            this.utxtImportDir.ValueChanged += new System.EventHandler(this.utxtImportDir_ValueChanged);
            this.utxtImportDir.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtImportDir_EditorButtonClick);
            // 
            // FormImportContribution
            // 
            this.AcceptButton = this.ubtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(355, 461);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ultraGroupBox3);
            this.Controls.Add(this.ubtnOk);
            this.Controls.Add(this.ubtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormImportContribution";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Імпорт єдиного внеску";
            this.Load += new System.EventHandler(this.FormImportContribution_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceCodePage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTbl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImportDir)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceCodePage;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private DevExpress.XtraEditors.SimpleButton ubtnOk;
        private DevExpress.XtraEditors.SimpleButton ubtnCancel;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTbl9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTbl8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTbl7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTbl6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTbl5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtImportDir;
    }
}
