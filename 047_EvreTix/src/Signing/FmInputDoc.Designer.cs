namespace EvreTix.Signing
{
    partial class FmInputDoc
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

        #region Код, автоматически создованный в конструкторе форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.utName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ulBtOK = new DevExpress.XtraEditors.SimpleButton();
            this.ulBtCANCEL = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.utName)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(12, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(265, 14);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Найменування документа";
            // 
            // utName
            // 
            this.utName.Location = new System.Drawing.Point(12, 32);
            this.utName.Name = "utName";
            this.utName.Size = new System.Drawing.Size(282, 21);
            this.utName.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ulBtOK);
            this.panel1.Controls.Add(this.ulBtCANCEL);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 65);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(317, 43);
            this.panel1.TabIndex = 6;
            // 
            // ulBtOK
            // 
            this.ulBtOK.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulBtOK.Appearance.Options.UseFont = true;
            this.ulBtOK.AutoWidthInLayoutControl = true;
            this.ulBtOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ulBtOK.Location = new System.Drawing.Point(129, 8);
            this.ulBtOK.Name = "ulBtOK";
            this.ulBtOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ulBtOK.Size = new System.Drawing.Size(75, 23);
            this.ulBtOK.TabIndex = 2;
            this.ulBtOK.Text = "OK";
            this.ulBtOK.Click += new System.EventHandler(this.ulBtOK_Click);
            // 
            // ulBtCANCEL
            // 
            this.ulBtCANCEL.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulBtCANCEL.Appearance.Options.UseFont = true;
            this.ulBtCANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ulBtCANCEL.Location = new System.Drawing.Point(219, 8);
            this.ulBtCANCEL.Name = "ulBtCANCEL";
            this.ulBtCANCEL.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ulBtCANCEL.Size = new System.Drawing.Size(75, 23);
            this.ulBtCANCEL.TabIndex = 3;
            this.ulBtCANCEL.Text = "Скасувати";
            // 
            // FmInputDoc
            // 
            this.AcceptButton = this.ulBtOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ulBtCANCEL;
            this.ClientSize = new System.Drawing.Size(317, 108);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.utName);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmInputDoc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Створення документа";
            ((System.ComponentModel.ISupportInitialize)(this.utName)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utName;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton ulBtOK;
        private DevExpress.XtraEditors.SimpleButton ulBtCANCEL;



    }
}
