using System.Windows.Forms;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface.Adm;

namespace EvreTix.TELDANEX.Contribution.UserControlAccess
{
    partial class UCContributionInfo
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.uChEdEdit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChEdPrint = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChEdExport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChEdDelete = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).BeginInit();
            this.ctrlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdDelete)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.uChEdEdit);
            this.ctrlTitle.Controls.Add(this.uChEdPrint);
            this.ctrlTitle.Controls.Add(this.uChEdExport);
            this.ctrlTitle.Controls.Add(this.uChEdDelete);
            this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTitle.Location = new System.Drawing.Point(0, 0);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(451, 250);
            this.ctrlTitle.TabIndex = 3;
            this.ctrlTitle.Text = "Налаштування доступу до Додатку";
            // 
            // uChEdEdit
            // 
            this.uChEdEdit.AutoSize = true;
            this.uChEdEdit.Location = new System.Drawing.Point(10, 23);
            this.uChEdEdit.Name = "uChEdEdit";
            this.uChEdEdit.Size = new System.Drawing.Size(327, 17);
            this.uChEdEdit.TabIndex = 0;
            this.uChEdEdit.Tag = "";
            this.uChEdEdit.Text = "Створення (створення, редагування, імпорт, копіювання). ";
            // 
            // uChEdPrint
            // 
            this.uChEdPrint.AutoSize = true;
            this.uChEdPrint.Location = new System.Drawing.Point(10, 75);
            this.uChEdPrint.Name = "uChEdPrint";
            this.uChEdPrint.Size = new System.Drawing.Size(48, 17);
            this.uChEdPrint.TabIndex = 3;
            this.uChEdPrint.Tag = "";
            this.uChEdPrint.Text = "Друк";
            // 
            // uChEdExport
            // 
            this.uChEdExport.AutoSize = true;
            this.uChEdExport.Location = new System.Drawing.Point(10, 101);
            this.uChEdExport.Name = "uChEdExport";
            this.uChEdExport.Size = new System.Drawing.Size(270, 17);
            this.uChEdExport.TabIndex = 5;
            this.uChEdExport.Tag = "";
            this.uChEdExport.Text = "Експорт (відправка, зашифрувати та зберегти)";
            // 
            // uChEdDelete
            // 
            this.uChEdDelete.AutoSize = true;
            this.uChEdDelete.Location = new System.Drawing.Point(10, 49);
            this.uChEdDelete.Name = "uChEdDelete";
            this.uChEdDelete.Size = new System.Drawing.Size(79, 17);
            this.uChEdDelete.TabIndex = 2;
            this.uChEdDelete.Tag = "";
            this.uChEdDelete.Text = "Видалення";
            // 
            // UCContributionInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Name = "UCContributionInfo";
            this.Size = new System.Drawing.Size(451, 250);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            this.ctrlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdDelete)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ctrlTitle;

        [CtrlUsing(SettingsType.Contribution_Print)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdPrint;
        [CtrlUsing(SettingsType.Contribution_Export)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdExport;
        [CtrlUsing(SettingsType.Contribution_Delete)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdDelete;
        [CtrlUsing(SettingsType.Contribution_Edit)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdEdit;
    }
}
