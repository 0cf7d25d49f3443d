namespace EvreTix.TELDANEX.Contribution
{
    partial class FormGrpReplaceIndani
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance Editor_TextAlignRight = new Infragistics.Win.Appearance();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.uosSelType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.txtZO = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceMonth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uceYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.umeDaysCount = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.uchZO = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchMonth = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchYear = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchDaysCount = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceO = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uchO = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchPayTp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtPayTp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.umeSum = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.uchSum = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.uosSelType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchZO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchDaysCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchPayTp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayTp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchSum)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(282, 331);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Скасувати";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(201, 331);
            this.btnOK.Name = "btnOK";
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // uosSelType
            // 
            this.uosSelType.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uosSelType.CheckedIndex = 0;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "по всім записам";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "лише по виділеним записам";
            this.uosSelType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uosSelType.ItemSpacingVertical = 5;
            this.uosSelType.Location = new System.Drawing.Point(12, 12);
            this.uosSelType.Name = "uosSelType";
            this.uosSelType.Size = new System.Drawing.Size(265, 50);
            this.uosSelType.TabIndex = 0;
            this.uosSelType.Text = "по всім записам";
            // 
            // txtZO
            // 
            this.txtZO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            editorButton1.Text = "...";
            this.txtZO.ButtonsRight.Add(editorButton1);
            this.txtZO.Location = new System.Drawing.Point(232, 67);
            this.txtZO.Name = "txtZO";
            this.txtZO.ReadOnly = true;
            this.txtZO.Size = new System.Drawing.Size(128, 21);
            this.txtZO.TabIndex = 2;
            this.txtZO.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtZO_EditorButtonClick);
            // 
            // uceMonth
            // 
            this.uceMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uceMonth.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem3.DataValue = 1;
            valueListItem3.DisplayText = "Січень";
            valueListItem4.DataValue = 2;
            valueListItem4.DisplayText = "Лютий";
            valueListItem5.DataValue = 3;
            valueListItem5.DisplayText = "Березень";
            valueListItem6.DataValue = 4;
            valueListItem6.DisplayText = "Квітень";
            valueListItem7.DataValue = 5;
            valueListItem7.DisplayText = "Травень";
            valueListItem8.DataValue = 6;
            valueListItem8.DisplayText = "Червень";
            valueListItem9.DataValue = 7;
            valueListItem9.DisplayText = "Липень";
            valueListItem10.DataValue = 8;
            valueListItem10.DisplayText = "Серпень";
            valueListItem11.DataValue = "9";
            valueListItem11.DisplayText = "Вересень";
            valueListItem12.DataValue = 10;
            valueListItem12.DisplayText = "Жовтень";
            valueListItem13.DataValue = "11";
            valueListItem13.DisplayText = "Листопад";
            valueListItem14.DataValue = 12;
            valueListItem14.DisplayText = "Грудень";
            this.uceMonth.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14});
            this.uceMonth.Location = new System.Drawing.Point(232, 126);
            this.uceMonth.Name = "uceMonth";
            this.uceMonth.Size = new System.Drawing.Size(128, 21);
            this.uceMonth.TabIndex = 4;
            this.uceMonth.ValueChanged += new System.EventHandler(this.uceYear_ValueChanged);
            // 
            // uceYear
            // 
            this.uceYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uceYear.Location = new System.Drawing.Point(232, 153);
            this.uceYear.Name = "uceYear";
            this.uceYear.Size = new System.Drawing.Size(128, 21);
            this.uceYear.TabIndex = 6;
            this.uceYear.ValueChanged += new System.EventHandler(this.uceYear_ValueChanged);
            // 
            // umeDaysCount
            // 
            this.umeDaysCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.umeDaysCount.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Int16;
            this.umeDaysCount.InputMask = "nn";
            this.umeDaysCount.Location = new System.Drawing.Point(232, 215);
            this.umeDaysCount.MaxValue = 31;
            this.umeDaysCount.MinValue = 1;
            this.umeDaysCount.Name = "umeDaysCount";
            this.umeDaysCount.NonAutoSizeHeight = 20;
            this.umeDaysCount.PromptChar = ' ';
            this.umeDaysCount.Size = new System.Drawing.Size(128, 20);
            this.umeDaysCount.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
            this.umeDaysCount.SpinIncrement = 1;
            this.umeDaysCount.TabIndex = 8;
            this.umeDaysCount.Text = "1";
            // 
            // uchZO
            // 
            this.uchZO.Checked = true;
            this.uchZO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uchZO.Location = new System.Drawing.Point(12, 67);
            this.uchZO.Name = "uchZO";
            this.uchZO.Size = new System.Drawing.Size(214, 23);
            this.uchZO.TabIndex = 1;
            this.uchZO.Text = "Код застрахованої особи:";
            this.uchZO.CheckedChanged += new System.EventHandler(this.uchZO_CheckedChanged);
            // 
            // uchMonth
            // 
            this.uchMonth.Checked = true;
            this.uchMonth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uchMonth.Location = new System.Drawing.Point(12, 127);
            this.uchMonth.Name = "uchMonth";
            this.uchMonth.Size = new System.Drawing.Size(120, 20);
            this.uchMonth.TabIndex = 3;
            this.uchMonth.Text = "Місяць:";
            this.uchMonth.CheckedChanged += new System.EventHandler(this.uchMonth_CheckedChanged);
            // 
            // uchYear
            // 
            this.uchYear.Checked = true;
            this.uchYear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uchYear.Location = new System.Drawing.Point(12, 156);
            this.uchYear.Name = "uchYear";
            this.uchYear.Size = new System.Drawing.Size(120, 20);
            this.uchYear.TabIndex = 5;
            this.uchYear.Text = "Рік:";
            this.uchYear.CheckedChanged += new System.EventHandler(this.uchYear_CheckedChanged);
            // 
            // uchDaysCount
            // 
            this.uchDaysCount.Checked = true;
            this.uchDaysCount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uchDaysCount.Location = new System.Drawing.Point(12, 182);
            this.uchDaysCount.Name = "uchDaysCount";
            this.uchDaysCount.Size = new System.Drawing.Size(329, 27);
            this.uchDaysCount.TabIndex = 7;
            this.uchDaysCount.Text = "Кількість днів пребування у трудових відносинах:";
            this.uchDaysCount.CheckedChanged += new System.EventHandler(this.uchDaysCount_CheckedChanged);
            // 
            // uceO
            // 
            this.uceO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uceO.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uceO.Enabled = false;
            valueListItem15.DisplayText = " ";
            valueListItem16.DataValue = 0;
            valueListItem16.DisplayText = "0";
            valueListItem17.DataValue = 1;
            valueListItem17.DisplayText = "1";
            this.uceO.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem15,
            valueListItem16,
            valueListItem17});
            this.uceO.Location = new System.Drawing.Point(232, 302);
            this.uceO.Name = "uceO";
            this.uceO.Size = new System.Drawing.Size(128, 21);
            this.uceO.TabIndex = 12;
            this.uceO.Visible = false;
            // 
            // uchO
            // 
            this.uchO.AutoSize = true;
            this.uchO.Location = new System.Drawing.Point(15, 302);
            this.uchO.Name = "uchO";
            this.uchO.Size = new System.Drawing.Size(87, 17);
            this.uchO.TabIndex = 11;
            this.uchO.Text = "Ознака (0,1)";
            this.uchO.Visible = false;
            this.uchO.CheckedChanged += new System.EventHandler(this.uchO_CheckedChanged);
            // 
            // uchPayTp
            // 
            this.uchPayTp.AutoSize = true;
            this.uchPayTp.Location = new System.Drawing.Point(12, 96);
            this.uchPayTp.Name = "uchPayTp";
            this.uchPayTp.Size = new System.Drawing.Size(132, 17);
            this.uchPayTp.TabIndex = 13;
            this.uchPayTp.Text = "Код типу нарахувань";
            this.uchPayTp.CheckedChanged += new System.EventHandler(this.uchPayTp_CheckedChanged);
            // 
            // txtPayTp
            // 
            this.txtPayTp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            editorButton2.Text = "...";
            this.txtPayTp.ButtonsRight.Add(editorButton2);
            this.txtPayTp.Enabled = false;
            this.txtPayTp.Location = new System.Drawing.Point(232, 94);
            this.txtPayTp.Name = "txtPayTp";
            this.txtPayTp.ReadOnly = true;
            this.txtPayTp.Size = new System.Drawing.Size(128, 21);
            this.txtPayTp.TabIndex = 14;
            this.txtPayTp.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtPayTp_EditorButtonClick);
            // 
            // umeSum
            // 
            this.umeSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            Editor_TextAlignRight.TextHAlignAsString = "Right";
            this.umeSum.Appearance = Editor_TextAlignRight;
            this.umeSum.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DecimalNumber;
            this.umeSum.Enabled = false;
            this.umeSum.FormatString = "0.00";
            this.umeSum.InputMask = "{double:-9.2}";
            this.umeSum.Location = new System.Drawing.Point(232, 276);
            this.umeSum.Name = "umeSum";
            this.umeSum.NonAutoSizeHeight = 20;
            this.umeSum.PromptChar = ' ';
            this.umeSum.Size = new System.Drawing.Size(128, 20);
            this.umeSum.TabIndex = 16;
            // 
            // uchSum
            // 
            this.uchSum.Location = new System.Drawing.Point(15, 241);
            this.uchSum.Name = "uchSum";
            this.uchSum.Size = new System.Drawing.Size(326, 29);
            this.uchSum.TabIndex = 15;
            this.uchSum.Text = "Загальна сума нарах. заробітку / доходу:";
            this.uchSum.CheckedChanged += new System.EventHandler(this.uchSum_CheckedChanged);
            // 
            // FormGrpReplaceIndani
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(369, 362);
            this.Controls.Add(this.umeSum);
            this.Controls.Add(this.uchSum);
            this.Controls.Add(this.uchPayTp);
            this.Controls.Add(this.txtPayTp);
            this.Controls.Add(this.uceO);
            this.Controls.Add(this.uchO);
            this.Controls.Add(this.uchDaysCount);
            this.Controls.Add(this.uchYear);
            this.Controls.Add(this.uchMonth);
            this.Controls.Add(this.uchZO);
            this.Controls.Add(this.umeDaysCount);
            this.Controls.Add(this.uceYear);
            this.Controls.Add(this.uceMonth);
            this.Controls.Add(this.txtZO);
            this.Controls.Add(this.uosSelType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGrpReplaceIndani";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Групова заміна";
            this.Load += new System.EventHandler(this.FormGrpReplaceIndani_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uosSelType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchZO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchDaysCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchPayTp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPayTp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchSum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosSelType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtZO;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceMonth;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceYear;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeDaysCount;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchZO;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchMonth;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchYear;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchDaysCount;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceO;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchO;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchPayTp;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPayTp;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeSum;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchSum;
    }
}
