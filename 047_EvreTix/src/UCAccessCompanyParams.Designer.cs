namespace EvreTix
{
    partial class UCAccessCompanyParams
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
            this.CbEditRepSettings = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEditBackUp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEditCorp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEditProxy = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEditDocflow = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEditEmail = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEditSigning = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEditCommon = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEditExport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEditTransform = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEditApiExcise = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEditApiNbu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEditAdditional = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).BeginInit();
            this.ctrlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditRepSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditBackUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditCorp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditProxy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditDocflow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditSigning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditCommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditTransform)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditApiExcise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditApiNbu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditAdditional)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.CbEditAdditional);
            this.ctrlTitle.Controls.Add(this.CbEditApiNbu);
            this.ctrlTitle.Controls.Add(this.CbEditApiExcise);
            this.ctrlTitle.Controls.Add(this.CbEditTransform);
            this.ctrlTitle.Controls.Add(this.CbEditExport);
            this.ctrlTitle.Controls.Add(this.CbEditRepSettings);
            this.ctrlTitle.Controls.Add(this.CbEditBackUp);
            this.ctrlTitle.Controls.Add(this.CbEditCorp);
            this.ctrlTitle.Controls.Add(this.CbEditProxy);
            this.ctrlTitle.Controls.Add(this.CbEditDocflow);
            this.ctrlTitle.Controls.Add(this.CbEditEmail);
            this.ctrlTitle.Controls.Add(this.CbEditSigning);
            this.ctrlTitle.Controls.Add(this.CbEditCommon);
            this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTitle.Location = new System.Drawing.Point(0, 0);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(523, 398);
            this.ctrlTitle.TabIndex = 1;
            this.ctrlTitle.Text = "Заголовок элемента управления:";
            // 
            // CbEditRepSettings
            // 
            this.CbEditRepSettings.AutoSize = true;
            this.CbEditRepSettings.Location = new System.Drawing.Point(10, 70);
            this.CbEditRepSettings.Name = "CbEditRepSettings";
            this.CbEditRepSettings.Size = new System.Drawing.Size(209, 17);
            this.CbEditRepSettings.TabIndex = 27;
            this.CbEditRepSettings.Text = "Редагування параметрів \"Звітність\"";
            // 
            // CbEditBackUp
            // 
            this.CbEditBackUp.AutoSize = true;
            this.CbEditBackUp.Location = new System.Drawing.Point(10, 162);
            this.CbEditBackUp.Name = "CbEditBackUp";
            this.CbEditBackUp.Size = new System.Drawing.Size(277, 17);
            this.CbEditBackUp.TabIndex = 26;
            this.CbEditBackUp.Text = "Редагування параметрів \"Резервне копіювання\"";
            // 
            // CbEditCorp
            // 
            this.CbEditCorp.AutoSize = true;
            this.CbEditCorp.Location = new System.Drawing.Point(10, 185);
            this.CbEditCorp.Name = "CbEditCorp";
            this.CbEditCorp.Size = new System.Drawing.Size(405, 17);
            this.CbEditCorp.TabIndex = 25;
            this.CbEditCorp.Text = "Редагування параметрів \"Звітність філій\", \"Прийом та обробка звітності\"";
            // 
            // CbEditProxy
            // 
            this.CbEditProxy.AutoSize = true;
            this.CbEditProxy.Location = new System.Drawing.Point(10, 139);
            this.CbEditProxy.Name = "CbEditProxy";
            this.CbEditProxy.Size = new System.Drawing.Size(277, 17);
            this.CbEditProxy.TabIndex = 24;
            this.CbEditProxy.Text = "Редагування параметрів \"Налаштування проксі\"";
            // 
            // CbEditDocflow
            // 
            this.CbEditDocflow.AutoSize = true;
            this.CbEditDocflow.Location = new System.Drawing.Point(10, 93);
            this.CbEditDocflow.Name = "CbEditDocflow";
            this.CbEditDocflow.Size = new System.Drawing.Size(241, 17);
            this.CbEditDocflow.TabIndex = 23;
            this.CbEditDocflow.Text = "Редагування параметрів \"Документообіг\"";
            // 
            // CbEditEmail
            // 
            this.CbEditEmail.AutoSize = true;
            this.CbEditEmail.Location = new System.Drawing.Point(10, 116);
            this.CbEditEmail.Name = "CbEditEmail";
            this.CbEditEmail.Size = new System.Drawing.Size(262, 17);
            this.CbEditEmail.TabIndex = 22;
            this.CbEditEmail.Text = "Редагування параметрів \"Електронна пошта\"";
            // 
            // CbEditSigning
            // 
            this.CbEditSigning.AutoSize = true;
            this.CbEditSigning.Location = new System.Drawing.Point(10, 47);
            this.CbEditSigning.Name = "CbEditSigning";
            this.CbEditSigning.Size = new System.Drawing.Size(312, 17);
            this.CbEditSigning.TabIndex = 21;
            this.CbEditSigning.Text = "Редагування параметрів \"Підпис\", \"Перевірка підписів\"";
            // 
            // CbEditCommon
            // 
            this.CbEditCommon.AutoSize = true;
            this.CbEditCommon.Location = new System.Drawing.Point(10, 24);
            this.CbEditCommon.Name = "CbEditCommon";
            this.CbEditCommon.Size = new System.Drawing.Size(208, 17);
            this.CbEditCommon.TabIndex = 20;
            this.CbEditCommon.Text = "Редагування параметрів \"Загальні\"";
            // 
            // CbEditExport
            // 
            this.CbEditExport.AutoSize = true;
            this.CbEditExport.Location = new System.Drawing.Point(10, 208);
            this.CbEditExport.Name = "CbEditExport";
            this.CbEditExport.Size = new System.Drawing.Size(233, 17);
            this.CbEditExport.TabIndex = 28;
            this.CbEditExport.Text = "Редагування параметрів \"Експорт в pdf\"";
            // 
            // CbEditTransform
            // 
            this.CbEditTransform.AutoSize = true;
            this.CbEditTransform.Location = new System.Drawing.Point(10, 231);
            this.CbEditTransform.Name = "CbEditTransform";
            this.CbEditTransform.Size = new System.Drawing.Size(323, 17);
            this.CbEditTransform.TabIndex = 29;
            this.CbEditTransform.Text = "Редагування параметрів \"Перетворення форм ПН-Дод2\"";
            // 
            // CbEditApiExcise
            // 
            this.CbEditApiExcise.AutoSize = true;
            this.CbEditApiExcise.Location = new System.Drawing.Point(10, 254);
            this.CbEditApiExcise.Name = "CbEditApiExcise";
            this.CbEditApiExcise.Size = new System.Drawing.Size(296, 17);
            this.CbEditApiExcise.TabIndex = 30;
            this.CbEditApiExcise.Text = "Редагування параметрів \"Налаштування API акциз\"";
            // 
            // CbEditApiNbu
            // 
            this.CbEditApiNbu.AutoSize = true;
            this.CbEditApiNbu.Location = new System.Drawing.Point(10, 277);
            this.CbEditApiNbu.Name = "CbEditApiNbu";
            this.CbEditApiNbu.Size = new System.Drawing.Size(288, 17);
            this.CbEditApiNbu.TabIndex = 31;
            this.CbEditApiNbu.Text = "Редагування параметрів \"Налаштування API НБУ\"";
            // 
            // CbEditAdditional
            // 
            this.CbEditAdditional.AutoSize = true;
            this.CbEditAdditional.Location = new System.Drawing.Point(10, 300);
            this.CbEditAdditional.Name = "CbEditAdditional";
            this.CbEditAdditional.Size = new System.Drawing.Size(296, 17);
            this.CbEditAdditional.TabIndex = 32;
            this.CbEditAdditional.Text = "Редагування параметрів \"Додаткові налаштування\"";
            // 
            // UCAccessCompanyParams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Name = "UCAccessCompanyParams";
            this.Size = new System.Drawing.Size(523, 398);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            this.ctrlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditRepSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditBackUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditCorp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditProxy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditDocflow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditSigning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditCommon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditTransform)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditApiExcise)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditApiNbu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEditAdditional)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ctrlTitle;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.CompanyParamsEdit)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEditCorp;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.CompanyParamsEditProxy)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEditProxy;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.CompanyParamsEditDocflow)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEditDocflow;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.CompanyParamsEditEmail)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEditEmail;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.CompanyParamsEditSigning)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEditSigning;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.CompanyParamsEditCommon)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEditCommon;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.CompanyParamsEditBackUp)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEditBackUp;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.CompanyParamsEditRepSettings)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEditRepSettings;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.CompanyParamsEditApiExcise)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEditApiExcise;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.CompanyParamsEditTransform)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEditTransform;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.CompanyParamsEditExport)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEditExport;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.CompanyParamsEditApiNbu)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEditApiNbu;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.CompanyParamsEditAdditional)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEditAdditional;
    }
}
