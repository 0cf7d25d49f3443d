#pragma warning disable 1591

namespace EvreTix.Doc
{
    partial class UCAccessGovQry
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraGroupBox ctrlTitle;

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
            this.CbExport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEdit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbDelete = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).BeginInit();
            this.ctrlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDelete)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.CbExport);
            this.ctrlTitle.Controls.Add(this.CbEdit);
            this.ctrlTitle.Controls.Add(this.CbDelete);
            this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTitle.Location = new System.Drawing.Point(0, 0);
            this.ctrlTitle.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(625, 372);
            this.ctrlTitle.TabIndex = 1;
            this.ctrlTitle.Text = "Заголовок элемента управления:";
            // 
            // CbExport
            // 
            this.CbExport.AutoSize = true;
            this.CbExport.Location = new System.Drawing.Point(13, 92);
            this.CbExport.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CbExport.Name = "CbExport";
            this.CbExport.Size = new System.Drawing.Size(328, 20);
            this.CbExport.TabIndex = 16;
            this.CbExport.Text = "Відправка (відправка, зашифрувати та зберегти)";
            // 
            // CbEdit
            // 
            this.CbEdit.AutoSize = true;
            this.CbEdit.Location = new System.Drawing.Point(13, 28);
            this.CbEdit.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CbEdit.Name = "CbEdit";
            this.CbEdit.Size = new System.Drawing.Size(379, 20);
            this.CbEdit.TabIndex = 13;
            this.CbEdit.Text = "Створення (створення, редагування, імпорт, копіювання)";
            // 
            // CbDelete
            // 
            this.CbDelete.AutoSize = true;
            this.CbDelete.Location = new System.Drawing.Point(13, 60);
            this.CbDelete.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.CbDelete.Name = "CbDelete";
            this.CbDelete.Size = new System.Drawing.Size(91, 20);
            this.CbDelete.TabIndex = 14;
            this.CbDelete.Text = "Видалення";
            // 
            // UCAccessGovQry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "UCAccessGovQry";
            this.Size = new System.Drawing.Size(625, 372);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            this.ctrlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDelete)).EndInit();
            this.ResumeLayout(false);
        }

        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.Export)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbExport;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.Edit)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbEdit;
        [EvreTix.Adm.UserAcc.Library.Classes.CtrlUsing(ZvitInterface.Adm.SettingsType.Delete)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbDelete;

        #endregion
    }
}

#pragma warning restore 1591
