using ZvitInterface.Adm;
using EvreTix.Adm.UserAcc.Library.Classes;

namespace BrineLorDoc.AccOpenClose
{
    partial class UCPermissionAccOpenClose
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uCh_Add_Edit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCh_Import = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCh_Delete = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCh_Send_All = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCh_Print = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uCh_Doc7 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.uCh_Add_Edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCh_Import)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCh_Delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCh_Send_All)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCh_Print)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCh_Doc7)).BeginInit();
            this.SuspendLayout();
            // 
            // uCh_Add_Edit
            // 
            this.uCh_Add_Edit.AutoSize = true;
            this.uCh_Add_Edit.Location = new System.Drawing.Point(10, 38);
            this.uCh_Add_Edit.Name = "uCh_Add_Edit";
            this.uCh_Add_Edit.Size = new System.Drawing.Size(214, 17);
            this.uCh_Add_Edit.TabIndex = 0;
            this.uCh_Add_Edit.Text = "Створення (редагування) документа";
            // 
            // uCh_Import
            // 
            this.uCh_Import.AutoSize = true;
            this.uCh_Import.Location = new System.Drawing.Point(10, 116);
            this.uCh_Import.Name = "uCh_Import";
            this.uCh_Import.Size = new System.Drawing.Size(56, 17);
            this.uCh_Import.TabIndex = 2;
            this.uCh_Import.Text = "Імпорт";
            // 
            // uCh_Delete
            // 
            this.uCh_Delete.AutoSize = true;
            this.uCh_Delete.Location = new System.Drawing.Point(10, 64);
            this.uCh_Delete.Name = "uCh_Delete";
            this.uCh_Delete.Size = new System.Drawing.Size(79, 17);
            this.uCh_Delete.TabIndex = 3;
            this.uCh_Delete.Text = "Видалення";
            // 
            // uCh_Send_All
            // 
            this.uCh_Send_All.AutoSize = true;
            this.uCh_Send_All.Location = new System.Drawing.Point(10, 90);
            this.uCh_Send_All.Name = "uCh_Send_All";
            this.uCh_Send_All.Size = new System.Drawing.Size(270, 17);
            this.uCh_Send_All.TabIndex = 5;
            this.uCh_Send_All.Text = "Відправка (експорт, зашифрувати та зберегти)";
            // 
            // uCh_Print
            // 
            this.uCh_Print.AutoSize = true;
            this.uCh_Print.Location = new System.Drawing.Point(10, 142);
            this.uCh_Print.Name = "uCh_Print";
            this.uCh_Print.Size = new System.Drawing.Size(48, 17);
            this.uCh_Print.TabIndex = 6;
            this.uCh_Print.Text = "Друк ";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.uCh_Doc7);
            this.ultraGroupBox1.Controls.Add(this.uCh_Add_Edit);
            this.ultraGroupBox1.Controls.Add(this.uCh_Print);
            this.ultraGroupBox1.Controls.Add(this.uCh_Import);
            this.ultraGroupBox1.Controls.Add(this.uCh_Send_All);
            this.ultraGroupBox1.Controls.Add(this.uCh_Delete);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(326, 245);
            this.ultraGroupBox1.TabIndex = 8;
            this.ultraGroupBox1.Text = "Монітор повідомлень про відкриття/закриття рахунків";
            // 
            // uCh_Doc7
            // 
            this.uCh_Doc7.AutoSize = true;
            this.uCh_Doc7.Location = new System.Drawing.Point(10, 168);
            this.uCh_Doc7.Name = "uCh_Doc7";
            this.uCh_Doc7.Size = new System.Drawing.Size(76, 17);
            this.uCh_Doc7.TabIndex = 8;
            this.uCh_Doc7.Text = "Додаток 7";
            // 
            // UCPermissionAccOpenClose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "UCPermissionAccOpenClose";
            this.Size = new System.Drawing.Size(326, 245);
            ((System.ComponentModel.ISupportInitialize)(this.uCh_Add_Edit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCh_Import)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCh_Delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCh_Send_All)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCh_Print)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCh_Doc7)).EndInit();
            this.ResumeLayout(false);
        }

        [CtrlUsing(SettingsType.AccOpenCloseAddEdit)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uCh_Add_Edit;
        [CtrlUsing(SettingsType.AccOpenCloseImport)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uCh_Import;
        [CtrlUsing(SettingsType.AccOpenCloseDelete)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uCh_Delete;
        [CtrlUsing(SettingsType.AccOpenCloseSendAll)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uCh_Send_All;
        [CtrlUsing(SettingsType.AccOpenClosePrint)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uCh_Print;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        [CtrlUsing(SettingsType.AccOpenCloseDoc7)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uCh_Doc7;
    }
}
