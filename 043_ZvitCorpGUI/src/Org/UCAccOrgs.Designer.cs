namespace ZvitCorpGUI.Org
{
    public partial class UCAccOrgs : EvreTix.Adm.UserAcc.Library.Interfaces.CommonClass
    {
        #region Components
        private System.ComponentModel.IContainer components;
        #endregion

        #region Controls

        #region Control: AddGroup
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.Групи_додавати)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor AddGroup;
        #endregion

        #region Control: EditGroupName
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.Групи_редагувати_назву)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor EditGroupName;
        #endregion

        #region Control: DelGroup
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.Групи_видаляти)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor DelGroup;
        #endregion

        #region Control: SetGroup
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.Групи_змінювати_стан_відкрито_закрито)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor SetGroup;
        #endregion

        #region Control: AddRecord
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.ПідзвітніПідрозділи_НаписанняНового)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor AddRecord;
        #endregion

        #region Control: OpenOrgCard
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.ПідзвітніПідрозділи_ЗмінаПодібг)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor OpenOrgCard;
        #endregion

        #region Control: DeleteRecord
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.ПідзвітніПідрозділи_Видалення)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor DeleteRecord;
        #endregion
        #endregion

        #region Load
        void UCAccOrgs_MethodSetCBsCall(bool check)
        {
            foreach (var item in this.ultraGroupBox1.Controls)
            {
                if (item is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                    ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)(item)).Checked = check; 
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;

        private void InitializeComponent()
        {
            #region Инициализация компонентов
            this.AddGroup = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.EditGroupName = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.DelGroup = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.SetGroup = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.AddRecord = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.OpenOrgCard = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.DeleteRecord = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();

            #endregion

            ((System.ComponentModel.ISupportInitialize)(this.AddGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditGroupName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenOrgCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeleteRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout()            ;
            // 
            // AddGroup
            // 
            this.AddGroup.AutoSize = true;
            this.AddGroup.Location = new System.Drawing.Point(10, 23);
            this.AddGroup.Name = "AddGroup";
            this.AddGroup.Size = new System.Drawing.Size(102, 17);
            this.AddGroup.TabIndex = 1;
            this.AddGroup.Text = "Створити групу";
            // 
            // EditGroupName
            // 
            this.EditGroupName.AutoSize = true;
            this.EditGroupName.Location = new System.Drawing.Point(10, 49);
            this.EditGroupName.Name = "EditGroupName";
            this.EditGroupName.Size = new System.Drawing.Size(147, 17);
            this.EditGroupName.TabIndex = 2;
            this.EditGroupName.Text = "Редагувати назву групи";
            // 
            // DelGroup
            // 
            this.DelGroup.AutoSize = true;
            this.DelGroup.Location = new System.Drawing.Point(10, 75);
            this.DelGroup.Name = "DelGroup";
            this.DelGroup.Size = new System.Drawing.Size(104, 17);
            this.DelGroup.TabIndex = 3;
            this.DelGroup.Text = "Видалити групу";
            // 
            // SetGroup
            // 
            this.SetGroup.AutoSize = true;
            this.SetGroup.Location = new System.Drawing.Point(10, 101);
            this.SetGroup.Name = "SetGroup";
            this.SetGroup.Size = new System.Drawing.Size(115, 17);
            this.SetGroup.TabIndex = 4;
            this.SetGroup.Text = "Призначити групу";
            // 
            // AddRecord
            // 
            this.AddRecord.AutoSize = true;
            this.AddRecord.Location = new System.Drawing.Point(10, 127);
            this.AddRecord.Name = "AddRecord";
            this.AddRecord.Size = new System.Drawing.Size(186, 17);
            this.AddRecord.TabIndex = 5;
            this.AddRecord.Text = "Додати підзвітне підприємство";
            // 
            // OpenOrgCard
            // 
            this.OpenOrgCard.AutoSize = true;
            this.OpenOrgCard.Location = new System.Drawing.Point(10, 153);
            this.OpenOrgCard.Name = "OpenOrgCard";
            this.OpenOrgCard.Size = new System.Drawing.Size(209, 17);
            this.OpenOrgCard.TabIndex = 6;
            this.OpenOrgCard.Text = "Відкрити картку підзвітної установи";
            // 
            // DeleteRecord
            // 
            this.DeleteRecord.AutoSize = true;
            this.DeleteRecord.Location = new System.Drawing.Point(10, 179);
            this.DeleteRecord.Name = "DeleteRecord";
            this.DeleteRecord.Size = new System.Drawing.Size(206, 17);
            this.DeleteRecord.TabIndex = 7;
            this.DeleteRecord.Text = "Видалити з підзвітне підприємтсво";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.AddGroup);
            this.ultraGroupBox1.Controls.Add(this.DeleteRecord);
            this.ultraGroupBox1.Controls.Add(this.EditGroupName);
            this.ultraGroupBox1.Controls.Add(this.OpenOrgCard);
            this.ultraGroupBox1.Controls.Add(this.DelGroup);
            this.ultraGroupBox1.Controls.Add(this.AddRecord);
            this.ultraGroupBox1.Controls.Add(this.SetGroup);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(336, 265);
            this.ultraGroupBox1.TabIndex = 8;
            this.ultraGroupBox1.Text = "Підзвітні підприємства:";
            // 
            // UCAccOrgs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "UCAccOrgs";
            this.Size = new System.Drawing.Size(336, 265);
            ((System.ComponentModel.ISupportInitialize)(this.AddGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditGroupName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenOrgCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeleteRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
