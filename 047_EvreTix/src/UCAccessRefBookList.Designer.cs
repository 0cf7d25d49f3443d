namespace EvreTix
{
    partial class UCAccessRefBookList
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

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbView = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbImport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbExport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEditRecord = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbAddRecord = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbDeleteRecord = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).BeginInit();
            this.ctrlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbAddRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDeleteRecord)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.CbView);
            this.ctrlTitle.Controls.Add(this.CbImport);
            this.ctrlTitle.Controls.Add(this.CbExport);
            this.ctrlTitle.Controls.Add(this.CbEditRecord);
            this.ctrlTitle.Controls.Add(this.CbAddRecord);
            this.ctrlTitle.Controls.Add(this.CbDeleteRecord);
            this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTitle.Location = new System.Drawing.Point(0, 0);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(469, 302);
            this.ctrlTitle.TabIndex = 1;
            this.ctrlTitle.Text = "Заголовок элемента управления:";
            // 
            // CbView
            // 
            this.CbView.AutoSize = true;
            this.CbView.Location = new System.Drawing.Point(10, 19);
            this.CbView.Name = "CbView";
            this.CbView.Size = new System.Drawing.Size(178, 17);
            this.CbView.TabIndex = 16;
            this.CbView.Text = "Перегляд записів в довіднику";
            // 
            // CbImport
            // 
            this.CbImport.AutoSize = true;
            this.CbImport.Location = new System.Drawing.Point(10, 134);
            this.CbImport.Name = "CbImport";
            this.CbImport.Size = new System.Drawing.Size(112, 17);
            this.CbImport.TabIndex = 16;
            this.CbImport.Text = "Імпорт довідника";
            // 
            // CbExport
            // 
            this.CbExport.AutoSize = true;
            this.CbExport.Location = new System.Drawing.Point(10, 111);
            this.CbExport.Name = "CbExport";
            this.CbExport.Size = new System.Drawing.Size(120, 17);
            this.CbExport.TabIndex = 15;
            this.CbExport.Text = "Експорт довідника";
            // 
            // CbEditRecord
            // 
            this.CbEditRecord.AutoSize = true;
            this.CbEditRecord.Location = new System.Drawing.Point(10, 65);
            this.CbEditRecord.Name = "CbEditRecord";
            this.CbEditRecord.Size = new System.Drawing.Size(192, 17);
            this.CbEditRecord.TabIndex = 12;
            this.CbEditRecord.Text = "Редагування запису у довіднику";
            // 
            // CbAddRecord
            // 
            this.CbAddRecord.AutoSize = true;
            this.CbAddRecord.Location = new System.Drawing.Point(10, 42);
            this.CbAddRecord.Name = "CbAddRecord";
            this.CbAddRecord.Size = new System.Drawing.Size(181, 17);
            this.CbAddRecord.TabIndex = 13;
            this.CbAddRecord.Text = "Створення запису у довіднику";
            // 
            // CbDeleteRecord
            // 
            this.CbDeleteRecord.AutoSize = true;
            this.CbDeleteRecord.Location = new System.Drawing.Point(10, 88);
            this.CbDeleteRecord.Name = "CbDeleteRecord";
            this.CbDeleteRecord.Size = new System.Drawing.Size(183, 17);
            this.CbDeleteRecord.TabIndex = 14;
            this.CbDeleteRecord.Text = "Видалення запису з довідника";
            // 
            // UCAccessRefBookList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Name = "UCAccessRefBookList";
            this.Size = new System.Drawing.Size(469, 302);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            this.ctrlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbAddRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDeleteRecord)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ctrlTitle;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.DirectoryModification)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEditRecord;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.DirectoryAppendEntry)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbAddRecord;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.DirectoryEntryDeletion)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbDeleteRecord;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.DirectoryExport)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbExport;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.DirectoryImport)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbImport;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.DirectoryViewEntries)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbView;        
    }
}
