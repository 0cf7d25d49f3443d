namespace EvreTix.Nakl
{
    partial class FormNaklSelectRenum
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
            if (disposing && components != null)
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
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("btnShow");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("btnDel");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("btnShow");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("btnDel");
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtDebt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCredit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceKM = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.uosType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDebt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCredit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceKM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosType)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(271, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Скасувати";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(190, 160);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(12, 62);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(176, 20);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "Податкове зобов\'язання:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(12, 93);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(176, 18);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "Податковий кредит:";
            // 
            // utxtDebt
            // 
            editorButton1.Key = "btnShow";
            editorButton1.Text = "...";
            editorButton2.Key = "btnDel";
            editorButton2.Text = " X ";
            this.utxtDebt.ButtonsRight.Add(editorButton1);
            this.utxtDebt.ButtonsRight.Add(editorButton2);
            this.utxtDebt.Location = new System.Drawing.Point(194, 61);
            this.utxtDebt.Name = "utxtDebt";
            this.utxtDebt.ReadOnly = true;
            this.utxtDebt.Size = new System.Drawing.Size(152, 21);
            this.utxtDebt.TabIndex = 0;
            this.utxtDebt.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtDebt_EditorButtonClick);
            // 
            // txtCredit
            // 
            editorButton3.Key = "btnShow";
            editorButton3.Text = "...";
            editorButton4.Key = "btnDel";
            editorButton4.Text = " X ";
            this.txtCredit.ButtonsRight.Add(editorButton3);
            this.txtCredit.ButtonsRight.Add(editorButton4);
            this.txtCredit.Location = new System.Drawing.Point(194, 88);
            this.txtCredit.Name = "txtCredit";
            this.txtCredit.ReadOnly = true;
            this.txtCredit.Size = new System.Drawing.Size(152, 21);
            this.txtCredit.TabIndex = 1;
            this.txtCredit.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtCredit_EditorButtonClick);
            // 
            // uceKM
            // 
            this.uceKM.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = ((short)(-1));
            valueListItem1.DisplayText = "Не змінювати";
            valueListItem2.DataValue = ((short)(0));
            valueListItem2.DisplayText = "Зняти відмітку";
            valueListItem3.DataValue = ((short)(1));
            valueListItem3.DisplayText = "Встановити відмітку";
            this.uceKM.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.uceKM.Location = new System.Drawing.Point(194, 115);
            this.uceKM.Name = "uceKM";
            this.uceKM.Size = new System.Drawing.Size(152, 21);
            this.uceKM.TabIndex = 4;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(12, 120);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(111, 14);
            this.ultraLabel3.TabIndex = 5;
            this.ultraLabel3.Text = "Ознака кас. методу:";
            // 
            // uosType
            // 
            this.uosType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosType.CheckedIndex = 0;
            valueListItem4.DataValue = 0;
            valueListItem4.DisplayText = "лише по виділеним записам";
            valueListItem5.DataValue = 1;
            valueListItem5.DisplayText = "по всім записам";
            this.uosType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5});
            this.uosType.ItemSpacingHorizontal = 5;
            this.uosType.ItemSpacingVertical = 5;
            this.uosType.Location = new System.Drawing.Point(12, 12);
            this.uosType.Name = "uosType";
            this.uosType.Size = new System.Drawing.Size(287, 44);
            this.uosType.TabIndex = 6;
            this.uosType.Text = "лише по виділеним записам";
            this.uosType.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // FormNaklSelectRenum
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(358, 195);
            this.Controls.Add(this.uosType);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.uceKM);
            this.Controls.Add(this.txtCredit);
            this.Controls.Add(this.utxtDebt);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNaklSelectRenum";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Групова заміна";
            this.Load += new System.EventHandler(this.FormNaklSelectRenum_Load);
            ((System.ComponentModel.ISupportInitialize)(this.utxtDebt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCredit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceKM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDebt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCredit;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceKM;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosType;
    }
}
