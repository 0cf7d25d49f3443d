namespace EvreTix.Spr.MedicalInstitutions
{
    partial class FormEditLpuSect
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором WinForms

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            this.utxtType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraBtOK = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.utxtType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtName)).BeginInit();
            this.SuspendLayout();
            // 
            // utxtType
            // 
            this.utxtType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtType.Appearance = appearance6;
            this.utxtType.BackColor = System.Drawing.Color.Cornsilk;
            editorButton2.Text = "...";
            this.utxtType.ButtonsRight.Add(editorButton2);
            this.utxtType.Location = new System.Drawing.Point(147, 46);
            this.utxtType.Name = "utxtType";
            this.utxtType.ReadOnly = true;
            this.utxtType.Size = new System.Drawing.Size(213, 21);
            this.utxtType.TabIndex = 15;
            this.utxtType.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtType_EditorButtonClick);
            // 
            // utxtName
            // 
            this.utxtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance19.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtName.Appearance = appearance19;
            this.utxtName.BackColor = System.Drawing.Color.Cornsilk;
            this.utxtName.Location = new System.Drawing.Point(147, 19);
            this.utxtName.MaxLength = 1000;
            this.utxtName.Name = "utxtName";
            this.utxtName.Size = new System.Drawing.Size(213, 21);
            this.utxtName.TabIndex = 14;
            this.utxtName.ValueChanged += new System.EventHandler(this.utxtName_ValueChanged);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(19, 49);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(122, 17);
            this.ultraLabel3.TabIndex = 19;
            this.ultraLabel3.Text = "Вид:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(19, 19);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(122, 17);
            this.ultraLabel2.TabIndex = 18;
            this.ultraLabel2.Text = "Найменування:";
            // 
            // ultraButton2
            // 
            this.ultraButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButton2.Location = new System.Drawing.Point(307, 78);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(74, 23);
            this.ultraButton2.TabIndex = 17;
            this.ultraButton2.Text = "Скасувати";
            this.ultraButton2.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraBtOK
            // 
            this.ultraBtOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraBtOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraBtOK.Enabled = false;
            this.ultraBtOK.Location = new System.Drawing.Point(226, 78);
            this.ultraBtOK.Name = "ultraBtOK";
            this.ultraBtOK.Size = new System.Drawing.Size(74, 23);
            this.ultraBtOK.TabIndex = 16;
            this.ultraBtOK.Text = "ОК";
            this.ultraBtOK.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // FormEditLpuSect
            // 
            this.AcceptButton = this.ultraBtOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ultraButton2;
            this.ClientSize = new System.Drawing.Size(393, 113);
            this.Controls.Add(this.utxtType);
            this.Controls.Add(this.utxtName);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraButton2);
            this.Controls.Add(this.ultraBtOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormEditLpuSect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Відділення";
            this.Load += new System.EventHandler(this.FormEditLpuSect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.utxtType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.Misc.UltraButton ultraBtOK;
    }
}
