namespace EvreTix.Spr.HBSIURSpr
{
    partial class UCAccessSIURSpr
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Все используемые ресурсы должны быть освобождены.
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

        #region Код, автоматически созданный конструктором компонентов
        /// <summary> 
        /// Требуемый метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            ctrlTitle = new Infragistics.Win.Misc.UltraGroupBox();
            CbExport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            CbEdit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            CbDelete = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(ctrlTitle)).BeginInit();
            ctrlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(CbExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbDelete)).BeginInit();
            SuspendLayout();
            // 
            // ctrlTitle
            // 
            ctrlTitle.Controls.Add(CbExport);
            ctrlTitle.Controls.Add(CbEdit);
            ctrlTitle.Controls.Add(CbDelete);
            ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrlTitle.Location = new System.Drawing.Point(0, 0);
            ctrlTitle.Name = "ctrlTitle";
            ctrlTitle.Size = new System.Drawing.Size(501, 319);
            ctrlTitle.TabIndex = 2;
            ctrlTitle.Text = "Заголовок элемента управления:";
            // 
            // CbExport
            // 
            CbExport.AutoSize = true;
            CbExport.Location = new System.Drawing.Point(10, 75);
            CbExport.Name = "CbExport";
            CbExport.Size = new System.Drawing.Size(107, 17);
            CbExport.TabIndex = 12;
            CbExport.Text = "Експорт на диск";
            // 
            // CbEdit
            // 
            CbEdit.AutoSize = true;
            CbEdit.Location = new System.Drawing.Point(10, 23);
            CbEdit.Name = "CbEdit";
            CbEdit.Size = new System.Drawing.Size(257, 17);
            CbEdit.TabIndex = 10;
            CbEdit.Text = "Створення (створення, редагування, імпорт)";
            // 
            // CbDelete
            // 
            CbDelete.AutoSize = true;
            CbDelete.Location = new System.Drawing.Point(10, 49);
            CbDelete.Name = "CbDelete";
            CbDelete.Size = new System.Drawing.Size(79, 17);
            CbDelete.TabIndex = 9;
            CbDelete.Text = "Видалення";
            // 
            // UCAccessSIURSpr
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(ctrlTitle);
            Name = "UCAccessSIURSpr";
            Size = new System.Drawing.Size(501, 319);
            ((System.ComponentModel.ISupportInitialize)(ctrlTitle)).EndInit();
            ctrlTitle.ResumeLayout(false);
            ctrlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(CbExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CbEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CbDelete)).EndInit();
            ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ctrlTitle;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbExport;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEdit;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbDelete;
    }
}
