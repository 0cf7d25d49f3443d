using System;

namespace EvreTix.Doc
{
    public partial class FormNaklDogPdf
    {
        /// <summary> 
        /// Требуется переменная конструктора.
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

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ubnSave = new DevExpress.XtraEditors.SimpleButton();
            this.ubnView = new DevExpress.XtraEditors.SimpleButton();
            this.ultraBtCancel = new DevExpress.XtraEditors.SimpleButton();
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ubnSave);
            this.ultraPanel1.ClientArea.Controls.Add(this.ubnView);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraBtCancel);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 303);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(633, 48);
            this.ultraPanel1.TabIndex = 9;
            // 
            // ubnSave
            // 
            this.ubnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubnSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubnSave.Appearance.Options.UseFont = true;
            this.ubnSave.Enabled = false;
            this.ubnSave.Location = new System.Drawing.Point(443, 13);
            this.ubnSave.Name = "ubnSave";
            this.ubnSave.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubnSave.Size = new System.Drawing.Size(97, 23);
            this.ubnSave.TabIndex = 10;
            this.ubnSave.Text = "Зберегти";
            this.ubnSave.Click += new System.EventHandler(this.ubnSave_Click);
            // 
            // ubnView
            // 
            this.ubnView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubnView.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubnView.Appearance.Options.UseFont = true;
            this.ubnView.Enabled = false;
            this.ubnView.Location = new System.Drawing.Point(320, 13);
            this.ubnView.Name = "ubnView";
            this.ubnView.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubnView.Size = new System.Drawing.Size(117, 23);
            this.ubnView.TabIndex = 9;
            this.ubnView.Text = "Переглянути";
            this.ubnView.Click += new System.EventHandler(this.ubnView_Click);
            // 
            // ultraBtCancel
            // 
            this.ultraBtCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraBtCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraBtCancel.Appearance.Options.UseFont = true;
            this.ultraBtCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraBtCancel.Location = new System.Drawing.Point(546, 13);
            this.ultraBtCancel.Name = "ultraBtCancel";
            this.ultraBtCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraBtCancel.Size = new System.Drawing.Size(75, 23);
            this.ultraBtCancel.TabIndex = 8;
            this.ultraBtCancel.Text = "Скасувати";
            // 
            // richTextBox
            // 
            this.richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox.Location = new System.Drawing.Point(0, 0);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.ReadOnly = true;
            this.richTextBox.Size = new System.Drawing.Size(633, 303);
            this.richTextBox.TabIndex = 10;
            this.richTextBox.Text = "";
            // 
            // FormNaklDogPdf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ultraBtCancel;
            this.ClientSize = new System.Drawing.Size(633, 351);
            this.Controls.Add(this.richTextBox);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "FormNaklDogPdf";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Договір";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private DevExpress.XtraEditors.SimpleButton ultraBtCancel;
        private System.Windows.Forms.RichTextBox richTextBox;
        private DevExpress.XtraEditors.SimpleButton ubnSave;
        private DevExpress.XtraEditors.SimpleButton ubnView;
    }
}
