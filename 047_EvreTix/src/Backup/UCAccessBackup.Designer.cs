using ZvitInterface.Adm;

namespace EvreTix.Backup
{
    partial class UCAccessBackup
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
            ctrlTitle = new Infragistics.Win.Misc.UltraGroupBox();
            CbChangeDirRK = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            CbRestoreRK = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            CbDeleteRK = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            CbCreateRK = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)ctrlTitle).BeginInit();
            ctrlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)CbChangeDirRK).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CbRestoreRK).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CbDeleteRK).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CbCreateRK).BeginInit();
            SuspendLayout();
            // 
            // ctrlTitle
            // 
            ctrlTitle.Controls.Add(CbChangeDirRK);
            ctrlTitle.Controls.Add(CbRestoreRK);
            ctrlTitle.Controls.Add(CbDeleteRK);
            ctrlTitle.Controls.Add(CbCreateRK);
            ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrlTitle.Location = new System.Drawing.Point(0, 0);
            ctrlTitle.Name = "ctrlTitle";
            ctrlTitle.Size = new System.Drawing.Size(469, 360);
            ctrlTitle.TabIndex = 1;
            ctrlTitle.Text = "Заголовок элемента управления:";
            // 
            // CbChangeDirRK
            // 
            CbChangeDirRK.Location = new System.Drawing.Point(10, 101);
            CbChangeDirRK.Name = "CbChangeDirRK";
            CbChangeDirRK.Size = new System.Drawing.Size(198, 20);
            CbChangeDirRK.TabIndex = 11;
            CbChangeDirRK.Text = "Заміна каталога резервної копії";
            // 
            // CbRestoreRK
            // 
            CbRestoreRK.Location = new System.Drawing.Point(10, 49);
            CbRestoreRK.Name = "CbRestoreRK";
            CbRestoreRK.Size = new System.Drawing.Size(185, 20);
            CbRestoreRK.TabIndex = 9;
            CbRestoreRK.Text = "Відновлення резервної копії";
            // 
            // CbDeleteRK
            // 
            CbDeleteRK.Location = new System.Drawing.Point(10, 75);
            CbDeleteRK.Name = "CbDeleteRK";
            CbDeleteRK.Size = new System.Drawing.Size(175, 20);
            CbDeleteRK.TabIndex = 8;
            CbDeleteRK.Text = "Видалення резервної копії";
            // 
            // CbCreateRK
            // 
            CbCreateRK.Location = new System.Drawing.Point(10, 23);
            CbCreateRK.Name = "CbCreateRK";
            CbCreateRK.Size = new System.Drawing.Size(165, 20);
            CbCreateRK.TabIndex = 7;
            CbCreateRK.Text = "Створення резервної копії";
            // 
            // UCAccessBackup
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(ctrlTitle);
            Name = "UCAccessBackup";
            Size = new System.Drawing.Size(469, 360);
            ((System.ComponentModel.ISupportInitialize)ctrlTitle).EndInit();
            ctrlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)CbChangeDirRK).EndInit();
            ((System.ComponentModel.ISupportInitialize)CbRestoreRK).EndInit();
            ((System.ComponentModel.ISupportInitialize)CbDeleteRK).EndInit();
            ((System.ComponentModel.ISupportInitialize)CbCreateRK).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ctrlTitle;

        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(SettingsType.RK_RESTORE_B)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbRestoreRK;

        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(SettingsType.RK_DELETE_B)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbDeleteRK;

        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(SettingsType.RK_CREATE_B)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbCreateRK;

        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(SettingsType.RK_CHANGE_DIR_B)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbChangeDirRK;
    }
}
