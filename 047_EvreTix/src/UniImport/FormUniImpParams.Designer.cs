namespace EvreTix.UniImport
{
	partial class FormUniImpParams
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtTemplate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblImpFiles = new Infragistics.Win.Misc.UltraLabel();
            this.ugbRNNImpType = new Infragistics.Win.Misc.UltraGroupBox();
            this.rbRemoveRows = new System.Windows.Forms.RadioButton();
            this.rbAddRows = new System.Windows.Forms.RadioButton();
            this.uceDBFCodePage = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblCodePage = new Infragistics.Win.Misc.UltraLabel();
            this.pnlCodePage = new System.Windows.Forms.Panel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbRNNImpType)).BeginInit();
            this.ugbRNNImpType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceDBFCodePage)).BeginInit();
            this.pnlCodePage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(12, 12);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(159, 14);
            this.ultraLabel3.TabIndex = 7;
            this.ultraLabel3.Text = "Оберіть шаблон для імпорту:";
            // 
            // utxtTemplate
            // 
            this.utxtTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtTemplate.Appearance = appearance1;
            this.utxtTemplate.BackColor = System.Drawing.Color.Cornsilk;
            editorButton1.Text = "...";
            this.utxtTemplate.ButtonsRight.Add(editorButton1);
            this.utxtTemplate.Location = new System.Drawing.Point(12, 32);
            this.utxtTemplate.Name = "utxtTemplate";
            this.utxtTemplate.ReadOnly = true;
            this.utxtTemplate.Size = new System.Drawing.Size(562, 21);
            this.utxtTemplate.TabIndex = 0;
            this.utxtTemplate.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtTemplate_EditorButtonClick);
            // 
            // lblImpFiles
            // 
            this.lblImpFiles.AutoSize = true;
            this.lblImpFiles.Location = new System.Drawing.Point(12, 59);
            this.lblImpFiles.Name = "lblImpFiles";
            this.lblImpFiles.Size = new System.Drawing.Size(160, 14);
            this.lblImpFiles.TabIndex = 8;
            this.lblImpFiles.Text = "Оберіть файл(и) для імпорту:";
            this.lblImpFiles.Visible = false;
            // 
            // ugbRNNImpType
            // 
            this.ugbRNNImpType.Controls.Add(this.rbRemoveRows);
            this.ugbRNNImpType.Controls.Add(this.rbAddRows);
            this.ugbRNNImpType.Location = new System.Drawing.Point(12, 79);
            this.ugbRNNImpType.Name = "ugbRNNImpType";
            this.ugbRNNImpType.Size = new System.Drawing.Size(320, 64);
            this.ugbRNNImpType.TabIndex = 9;
            this.ugbRNNImpType.Text = "Порядок імпорту";
            this.ugbRNNImpType.Visible = false;
            // 
            // rbRemoveRows
            // 
            this.rbRemoveRows.AutoSize = true;
            this.rbRemoveRows.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbRemoveRows.Location = new System.Drawing.Point(6, 42);
            this.rbRemoveRows.Name = "rbRemoveRows";
            this.rbRemoveRows.Size = new System.Drawing.Size(94, 17);
            this.rbRemoveRows.TabIndex = 1;
            this.rbRemoveRows.Text = "Замінити дані";
            this.rbRemoveRows.UseVisualStyleBackColor = true;
            // 
            // rbAddRows
            // 
            this.rbAddRows.AutoSize = true;
            this.rbAddRows.Checked = true;
            this.rbAddRows.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbAddRows.Location = new System.Drawing.Point(6, 19);
            this.rbAddRows.Name = "rbAddRows";
            this.rbAddRows.Size = new System.Drawing.Size(96, 17);
            this.rbAddRows.TabIndex = 0;
            this.rbAddRows.TabStop = true;
            this.rbAddRows.Text = "Додати рядки";
            this.rbAddRows.UseVisualStyleBackColor = true;
            // 
            // uceDBFCodePage
            // 
            this.uceDBFCodePage.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "DOS 866 rus";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "WIN 1251";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "DOS 866 ukr";
            this.uceDBFCodePage.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.uceDBFCodePage.Location = new System.Drawing.Point(93, 1);
            this.uceDBFCodePage.Name = "uceDBFCodePage";
            this.uceDBFCodePage.Size = new System.Drawing.Size(100, 21);
            this.uceDBFCodePage.TabIndex = 10;
            this.uceDBFCodePage.ValueChanged += new System.EventHandler(this.uceDBFCodePage_ValueChanged);
            // 
            // lblCodePage
            // 
            this.lblCodePage.AutoSize = true;
            this.lblCodePage.Location = new System.Drawing.Point(3, 5);
            this.lblCodePage.Name = "lblCodePage";
            this.lblCodePage.Size = new System.Drawing.Size(65, 14);
            this.lblCodePage.TabIndex = 11;
            this.lblCodePage.Text = "Кодування:";
            // 
            // pnlCodePage
            // 
            this.pnlCodePage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pnlCodePage.Controls.Add(this.lblCodePage);
            this.pnlCodePage.Controls.Add(this.uceDBFCodePage);
            this.pnlCodePage.Location = new System.Drawing.Point(12, 81);
            this.pnlCodePage.Name = "pnlCodePage";
            this.pnlCodePage.Size = new System.Drawing.Size(400, 23);
            this.pnlCodePage.TabIndex = 12;
            this.pnlCodePage.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.AllowFocus = false;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(499, 81);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Скасувати";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.AutoWidthInLayoutControl = true;
            this.btnOK.Location = new System.Drawing.Point(418, 81);
            this.btnOK.Name = "btnOK";
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "ОК";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormUniImpParams
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 116);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlCodePage);
            this.Controls.Add(this.ugbRNNImpType);
            this.Controls.Add(this.lblImpFiles);
            this.Controls.Add(this.utxtTemplate);
            this.Controls.Add(this.ultraLabel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 130);
            this.Name = "FormUniImpParams";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Універсальний імпорт";
            this.Load += new System.EventHandler(this.FormUniImpParams_Load);
            ((System.ComponentModel.ISupportInitialize)(this.utxtTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbRNNImpType)).EndInit();
            this.ugbRNNImpType.ResumeLayout(false);
            this.ugbRNNImpType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceDBFCodePage)).EndInit();
            this.pnlCodePage.ResumeLayout(false);
            this.pnlCodePage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTemplate;
		private Infragistics.Win.Misc.UltraLabel lblImpFiles;
		private int Ypos;
		private int txtPathsCnt;
		private Infragistics.Win.Misc.UltraGroupBox ugbRNNImpType;
		private System.Windows.Forms.RadioButton rbRemoveRows;
		private System.Windows.Forms.RadioButton rbAddRows;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uceDBFCodePage;
		private Infragistics.Win.Misc.UltraLabel lblCodePage;
		private ZvitInterface.FileExtExpSAPType fet;
		private System.Windows.Forms.Panel pnlCodePage;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private readonly string dbfExt = ".DBF";
		private readonly string dbtExt = "DBT";

		private readonly string txt_prefix = "txt";
		private readonly string SETK_TMPLTXT = "tmpltxt";
		private readonly string SETK_TMPLTAG = "tmpltag";
		private readonly string SETK_CODEPAGE = "codePage";
        private int selIdx;
        private static int selectedValue;

		public static int SelIdx
		{
			get { return selectedValue; }
		}
	}
}
