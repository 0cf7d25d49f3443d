namespace EvreTix.Nakl
{
    partial class FormCreateOutNaklFromInNakl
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
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("btnShow");
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("btnShow");
            this.uceSetItemDate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.udteDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ubOK = new DevExpress.XtraEditors.SimpleButton();
            this.ucbOriginal = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.uteTypeReason = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.uceIPN = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.utePerson = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.uneProcent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uceProcent = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.uceSetItemDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbOriginal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTypeReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneProcent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceProcent)).BeginInit();
            this.SuspendLayout();
            // 
            // uceSetItemDate
            // 
            this.uceSetItemDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uceSetItemDate.Checked = true;
            this.uceSetItemDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uceSetItemDate.Location = new System.Drawing.Point(12, 250);
            this.uceSetItemDate.Name = "uceSetItemDate";
            this.uceSetItemDate.Size = new System.Drawing.Size(421, 20);
            this.uceSetItemDate.TabIndex = 13;
            this.uceSetItemDate.Text = "Дата виникнення зобов'язання співпадає з датою виписки";
            // 
            // udteDate
            // 
            this.udteDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.udteDate.FormatString = "dd.MM.yyyy";
            this.udteDate.Location = new System.Drawing.Point(318, 211);
            this.udteDate.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.udteDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.udteDate.Name = "udteDate";
            this.udteDate.Nullable = false;
            this.udteDate.Size = new System.Drawing.Size(178, 21);
            this.udteDate.TabIndex = 12;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel2.Location = new System.Drawing.Point(263, 214);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(49, 23);
            this.ultraLabel2.TabIndex = 11;
            this.ultraLabel2.Text = "Дата:";
            // 
            // ubCancel
            // 
            this.ubCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(421, 288);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.Size = new System.Drawing.Size(75, 23);
            this.ubCancel.TabIndex = 10;
            this.ubCancel.Text = "Скасувати";
            // 
            // ubOK
            // 
            this.ubOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubOK.Appearance.Options.UseFont = true;
            this.ubOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubOK.Enabled = false;
            this.ubOK.Location = new System.Drawing.Point(340, 288);
            this.ubOK.Name = "ubOK";
            this.ubOK.Size = new System.Drawing.Size(75, 23);
            this.ubOK.TabIndex = 9;
            this.ubOK.Text = "ОК";
            this.ubOK.Click += new System.EventHandler(this.ubOK_Click);
            // 
            // ucbOriginal
            // 
            this.ucbOriginal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ucbOriginal.Location = new System.Drawing.Point(12, 211);
            this.ucbOriginal.Name = "ucbOriginal";
            this.ucbOriginal.Size = new System.Drawing.Size(164, 20);
            this.ucbOriginal.TabIndex = 8;
            this.ucbOriginal.Text = "Як в оригіналі";
            this.ucbOriginal.CheckedChanged += new System.EventHandler(this.ucbOriginal_CheckedChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel1.Location = new System.Drawing.Point(12, 182);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(375, 23);
            this.ultraLabel1.TabIndex = 7;
            this.ultraLabel1.Text = "Оберіть дату виписки копії документа:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(12, 52);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(289, 31);
            this.ultraLabel3.TabIndex = 15;
            this.ultraLabel3.Text = "Індивідуальний податковий номер покупця:";
            // 
            // uteTypeReason
            // 
            this.uteTypeReason.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            editorButton1.Key = "btnShow";
            editorButton1.Text = "...";
            this.uteTypeReason.ButtonsRight.Add(editorButton1);
            this.uteTypeReason.Location = new System.Drawing.Point(318, 18);
            this.uteTypeReason.Name = "uteTypeReason";
            this.uteTypeReason.ReadOnly = true;
            this.uteTypeReason.Size = new System.Drawing.Size(178, 21);
            this.uteTypeReason.TabIndex = 16;
            this.uteTypeReason.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteTypeReason_EditorButtonClick);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(12, 13);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(289, 39);
            this.ultraLabel4.TabIndex = 17;
            this.ultraLabel4.Text = "Тип причини, за якою ПН не видається покупцю:";
            // 
            // uceIPN
            // 
            this.uceIPN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uceIPN.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "INDTAXNUM";
            valueListItem2.DataValue = "400000000000";
            this.uceIPN.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uceIPN.Location = new System.Drawing.Point(318, 52);
            this.uceIPN.Name = "uceIPN";
            this.uceIPN.Size = new System.Drawing.Size(178, 21);
            this.uceIPN.TabIndex = 19;
            this.uceIPN.ValueChanged += new System.EventHandler(this.uceIPN_ValueChanged);
            // 
            // utePerson
            // 
            this.utePerson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            editorButton2.Key = "btnShow";
            editorButton2.Text = "...";
            this.utePerson.ButtonsRight.Add(editorButton2);
            this.utePerson.Location = new System.Drawing.Point(318, 123);
            this.utePerson.Name = "utePerson";
            this.utePerson.ReadOnly = true;
            this.utePerson.Size = new System.Drawing.Size(178, 21);
            this.utePerson.TabIndex = 20;
            this.utePerson.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utePerson_EditorButtonClick);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(12, 123);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(289, 23);
            this.ultraLabel6.TabIndex = 22;
            this.ultraLabel6.Text = "Особа, яка склала ПН:";
            // 
            // uneProcent
            // 
            this.uneProcent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uneProcent.Enabled = false;
            this.uneProcent.Location = new System.Drawing.Point(318, 88);
            this.uneProcent.MaskInput = "{double:2.2}";
            this.uneProcent.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uneProcent.Name = "uneProcent";
            this.uneProcent.Nullable = true;
            this.uneProcent.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneProcent.PromptChar = ' ';
            this.uneProcent.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.uneProcent.Size = new System.Drawing.Size(178, 21);
            this.uneProcent.TabIndex = 24;
            this.uneProcent.Value = null;
            this.uneProcent.ValueChanged += new System.EventHandler(this.uneProcent_ValueChanged);
            // 
            // uceProcent
            // 
            this.uceProcent.Location = new System.Drawing.Point(12, 80);
            this.uceProcent.Name = "uceProcent";
            this.uceProcent.Size = new System.Drawing.Size(289, 31);
            this.uceProcent.TabIndex = 25;
            this.uceProcent.Text = "%, Розрахунок податкових зобов'язань:";
            this.uceProcent.CheckedChanged += new System.EventHandler(this.uceProcent_CheckedChanged);
            // 
            // FormCreateOutNaklFromInNakl
            // 
            this.AcceptButton = this.ubOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubCancel;
            this.ClientSize = new System.Drawing.Size(508, 325);
            this.Controls.Add(this.uceProcent);
            this.Controls.Add(this.uneProcent);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.utePerson);
            this.Controls.Add(this.uceIPN);
            this.Controls.Add(this.uteTypeReason);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.uceSetItemDate);
            this.Controls.Add(this.udteDate);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ubCancel);
            this.Controls.Add(this.ubOK);
            this.Controls.Add(this.ucbOriginal);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormCreateOutNaklFromInNakl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Вкажіть дані, на основі яких буде сформовано ПН";
            ((System.ComponentModel.ISupportInitialize)(this.uceSetItemDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbOriginal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTypeReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceProcent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSetItemDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private DevExpress.XtraEditors.SimpleButton ubCancel;
        private DevExpress.XtraEditors.SimpleButton ubOK;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbOriginal;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteTypeReason;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceIPN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utePerson;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneProcent;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceProcent;
    }
}
