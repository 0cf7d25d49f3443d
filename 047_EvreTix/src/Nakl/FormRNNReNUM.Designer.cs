namespace EvreTix.Nakl
{
    partial class FormRNNReNUM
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
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lblOutNum = new Infragistics.Win.Misc.UltraLabel();
            this.lblInNum = new Infragistics.Win.Misc.UltraLabel();
            this.uneInNum = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uneOutNum = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uosNumType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this.uneInNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneOutNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosNumType)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(156, 134);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Скасувати";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(75, 134);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "ОК";
            // 
            // lblOutNum
            // 
            this.lblOutNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOutNum.AutoSize = true;
            this.lblOutNum.Location = new System.Drawing.Point(14, 109);
            this.lblOutNum.Name = "lblOutNum";
            this.lblOutNum.Size = new System.Drawing.Size(40, 14);
            this.lblOutNum.TabIndex = 4;
            this.lblOutNum.Text = "Видані";
            // 
            // lblInNum
            // 
            this.lblInNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInNum.AutoSize = true;
            this.lblInNum.Location = new System.Drawing.Point(14, 136);
            this.lblInNum.Name = "lblInNum";
            this.lblInNum.Size = new System.Drawing.Size(54, 14);
            this.lblInNum.TabIndex = 5;
            this.lblInNum.Text = "Отримані";
            // 
            // uneInNum
            // 
            this.uneInNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uneInNum.Location = new System.Drawing.Point(131, 135);
            this.uneInNum.MinValue = 1;
            this.uneInNum.Name = "uneInNum";
            this.uneInNum.PromptChar = ' ';
            this.uneInNum.ReadOnly = true;
            this.uneInNum.Size = new System.Drawing.Size(100, 21);
            this.uneInNum.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.uneInNum.TabIndex = 2;
            this.uneInNum.Value = 1;
            // 
            // uneOutNum
            // 
            this.uneOutNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uneOutNum.Location = new System.Drawing.Point(131, 108);
            this.uneOutNum.MinValue = 1;
            this.uneOutNum.Name = "uneOutNum";
            this.uneOutNum.PromptChar = ' ';
            this.uneOutNum.ReadOnly = true;
            this.uneOutNum.Size = new System.Drawing.Size(100, 21);
            this.uneOutNum.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.uneOutNum.TabIndex = 1;
            this.uneOutNum.Value = 1;
            // 
            // uosNumType
            // 
            this.uosNumType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosNumType.CheckedIndex = 0;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "помісячно";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "з початку поточного періоду";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "з початку року";
            this.uosNumType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.uosNumType.ItemSpacingVertical = 5;
            this.uosNumType.Location = new System.Drawing.Point(12, 12);
            this.uosNumType.Name = "uosNumType";
            this.uosNumType.Size = new System.Drawing.Size(219, 76);
            this.uosNumType.TabIndex = 0;
            this.uosNumType.Text = "помісячно";
            this.uosNumType.ValueChanged += new System.EventHandler(this.uosNumType_ValueChanged);
            // 
            // FormRNNReNUM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(243, 169);
            this.Controls.Add(this.uosNumType);
            this.Controls.Add(this.uneOutNum);
            this.Controls.Add(this.uneInNum);
            this.Controls.Add(this.lblInNum);
            this.Controls.Add(this.lblOutNum);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRNNReNUM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Оновити нумерацію";
            this.Load += new System.EventHandler(this.FormRNNReNUM_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uneInNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneOutNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosNumType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private Infragistics.Win.Misc.UltraLabel lblOutNum;
        private Infragistics.Win.Misc.UltraLabel lblInNum;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneInNum;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneOutNum;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosNumType;

    }
}
