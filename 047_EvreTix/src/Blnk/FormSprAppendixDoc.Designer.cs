namespace EvreTix.Blnk
{
	partial class FormSprAppendixDoc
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
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ubtOK = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.utxtZVIT_TYPE = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.uteSORTNUM = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uceC_DOC_SET = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.utxtZVIT_TYPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSORTNUM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceC_DOC_SET)).BeginInit();
            this.SuspendLayout();
            // 
            // ubtOK
            // 
            this.ubtOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ubtOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtOK.Appearance.Options.UseFont = true;
            this.ubtOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubtOK.Location = new System.Drawing.Point(260, 116);
            this.ubtOK.Name = "ubtOK";
            this.ubtOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubtOK.Size = new System.Drawing.Size(75, 23);
            this.ubtOK.TabIndex = 9;
            this.ubtOK.Text = "OK";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubtnCancel.Location = new System.Drawing.Point(341, 116);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 8;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // utxtZVIT_TYPE
            // 
            appearance4.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtZVIT_TYPE.Appearance = appearance4;
            this.utxtZVIT_TYPE.BackColor = System.Drawing.Color.Cornsilk;
            editorButton1.Text = "...";
            this.utxtZVIT_TYPE.ButtonsRight.Add(editorButton1);
            this.utxtZVIT_TYPE.Location = new System.Drawing.Point(235, 5);
            this.utxtZVIT_TYPE.Name = "utxtZVIT_TYPE";
            this.utxtZVIT_TYPE.Size = new System.Drawing.Size(181, 21);
            this.utxtZVIT_TYPE.TabIndex = 11;
            this.utxtZVIT_TYPE.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtZVIT_TYPE_EditorButtonClick);
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.AutoSize = true;
            this.ultraLabel18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel18.Location = new System.Drawing.Point(12, 12);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(58, 14);
            this.ultraLabel18.TabIndex = 10;
            this.ultraLabel18.Text = "Тип звіту :";
            // 
            // uteSORTNUM
            // 
            appearance3.BackColor = System.Drawing.Color.Cornsilk;
            this.uteSORTNUM.Appearance = appearance3;
            this.uteSORTNUM.BackColor = System.Drawing.Color.Cornsilk;
            this.uteSORTNUM.Location = new System.Drawing.Point(235, 32);
            this.uteSORTNUM.Name = "uteSORTNUM";
            this.uteSORTNUM.Size = new System.Drawing.Size(181, 21);
            this.uteSORTNUM.TabIndex = 13;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 36);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(155, 14);
            this.ultraLabel1.TabIndex = 12;
            this.ultraLabel1.Text = "Порядковий номер у пакеті :";
            // 
            // uceC_DOC_SET
            // 
            this.uceC_DOC_SET.Location = new System.Drawing.Point(13, 60);
            this.uceC_DOC_SET.Name = "uceC_DOC_SET";
            this.uceC_DOC_SET.Size = new System.Drawing.Size(120, 20);
            this.uceC_DOC_SET.TabIndex = 16;
            this.uceC_DOC_SET.Text = "Копії у пакеті";
            // 
            // FormSprAppendixDoc
            // 
            this.AcceptButton = this.ubtOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 151);
            this.Controls.Add(this.uceC_DOC_SET);
            this.Controls.Add(this.uteSORTNUM);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.utxtZVIT_TYPE);
            this.Controls.Add(this.ultraLabel18);
            this.Controls.Add(this.ubtOK);
            this.Controls.Add(this.ubtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormSprAppendixDoc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.utxtZVIT_TYPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSORTNUM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceC_DOC_SET)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		private DevExpress.XtraEditors.SimpleButton ubtOK;
		private DevExpress.XtraEditors.SimpleButton ubtnCancel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtZVIT_TYPE;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteSORTNUM;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceC_DOC_SET;
    }
}
