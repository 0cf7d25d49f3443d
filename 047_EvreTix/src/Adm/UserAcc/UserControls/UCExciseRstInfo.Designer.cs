using ZvitData;
using EvreTix.Adm.UserAcc.Library.Classes;
using ZvitInterface.Adm;

namespace EvreTix.Adm.UserAcc.UserControls
{
    partial class UCExciseRstInfo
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
            this.components = new System.ComponentModel.Container();
            this.ctrlTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.upControls = new Infragistics.Win.Misc.UltraPanel();
            this.uceOutgoing = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceCreate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceIncoming = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucePrint = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceDelete = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceExport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceDelFromTrash = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceSendPartner = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceSendDPA = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.bsPartners = new System.Windows.Forms.BindingSource(this.components);
            this.uceAcceptDoc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).BeginInit();
            this.ctrlTitle.SuspendLayout();
            this.upControls.ClientArea.SuspendLayout();
            this.upControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceOutgoing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceCreate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIncoming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucePrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDelFromTrash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSendPartner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSendDPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPartners)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAcceptDoc)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.upControls);
            this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlTitle.Location = new System.Drawing.Point(0, 0);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(519, 337);
            this.ctrlTitle.TabIndex = 2;
            this.ctrlTitle.Text = "Реєстр акцизних документів";
            // 
            // upControls
            // 
            this.upControls.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // upControls.ClientArea
            // 
            this.upControls.ClientArea.Controls.Add(this.uceAcceptDoc);
            this.upControls.ClientArea.Controls.Add(this.uceOutgoing);
            this.upControls.ClientArea.Controls.Add(this.uceCreate);
            this.upControls.ClientArea.Controls.Add(this.uceIncoming);
            this.upControls.ClientArea.Controls.Add(this.ucePrint);
            this.upControls.ClientArea.Controls.Add(this.uceDelete);
            this.upControls.ClientArea.Controls.Add(this.uceExport);
            this.upControls.ClientArea.Controls.Add(this.uceDelFromTrash);
            this.upControls.ClientArea.Controls.Add(this.uceSendPartner);
            this.upControls.ClientArea.Controls.Add(this.uceSendDPA);
            this.upControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.upControls.Location = new System.Drawing.Point(3, 16);
            this.upControls.Name = "upControls";
            this.upControls.Size = new System.Drawing.Size(513, 310);
            this.upControls.TabIndex = 26;
            // 
            // uceOutgoing
            // 
            this.uceOutgoing.AutoSize = true;
            this.uceOutgoing.Location = new System.Drawing.Point(12, 36);
            this.uceOutgoing.Name = "uceOutgoing";
            this.uceOutgoing.Size = new System.Drawing.Size(182, 17);
            this.uceOutgoing.TabIndex = 25;
            this.uceOutgoing.Text = "Перегляд вихідних документів ";
            this.uceOutgoing.CheckedChanged += new System.EventHandler(this.uceIncomingOutgoing_CheckedChanged);
            // 
            // uceCreate
            // 
            this.uceCreate.AutoSize = true;
            this.uceCreate.Location = new System.Drawing.Point(12, 59);
            this.uceCreate.Name = "uceCreate";
            this.uceCreate.Size = new System.Drawing.Size(251, 17);
            this.uceCreate.TabIndex = 15;
            this.uceCreate.Text = "Створення (створення, копіювання, імпорт)";
            this.uceCreate.CheckedChanged += new System.EventHandler(this.uceCreate_CheckedChanged);
            // 
            // uceIncoming
            // 
            this.uceIncoming.AutoSize = true;
            this.uceIncoming.Location = new System.Drawing.Point(12, 13);
            this.uceIncoming.Name = "uceIncoming";
            this.uceIncoming.Size = new System.Drawing.Size(176, 17);
            this.uceIncoming.TabIndex = 24;
            this.uceIncoming.Text = "Перегляд вхідних документів ";
            this.uceIncoming.CheckedChanged += new System.EventHandler(this.uceIncomingOutgoing_CheckedChanged);
            // 
            // ucePrint
            // 
            this.ucePrint.AutoSize = true;
            this.ucePrint.Location = new System.Drawing.Point(12, 137);
            this.ucePrint.Name = "ucePrint";
            this.ucePrint.Size = new System.Drawing.Size(48, 17);
            this.ucePrint.TabIndex = 16;
            this.ucePrint.Text = "Друк";
            // 
            // uceDelete
            // 
            this.uceDelete.AutoSize = true;
            this.uceDelete.Location = new System.Drawing.Point(12, 85);
            this.uceDelete.Name = "uceDelete";
            this.uceDelete.Size = new System.Drawing.Size(79, 17);
            this.uceDelete.TabIndex = 17;
            this.uceDelete.Text = "Видалення ";
            // 
            // uceExport
            // 
            this.uceExport.AutoSize = true;
            this.uceExport.Location = new System.Drawing.Point(12, 215);
            this.uceExport.Name = "uceExport";
            this.uceExport.Size = new System.Drawing.Size(263, 17);
            this.uceExport.TabIndex = 22;
            this.uceExport.Text = "Експорт документа, зашифрувати та зберегти";
            // 
            // uceDelFromTrash
            // 
            this.uceDelFromTrash.AutoSize = true;
            this.uceDelFromTrash.Location = new System.Drawing.Point(12, 111);
            this.uceDelFromTrash.Name = "uceDelFromTrash";
            this.uceDelFromTrash.Size = new System.Drawing.Size(134, 17);
            this.uceDelFromTrash.TabIndex = 18;
            this.uceDelFromTrash.Text = "Видалення з корзини";
            // 
            // uceSendPartner
            // 
            this.uceSendPartner.AutoSize = true;
            this.uceSendPartner.Location = new System.Drawing.Point(12, 189);
            this.uceSendPartner.Name = "uceSendPartner";
            this.uceSendPartner.Size = new System.Drawing.Size(201, 17);
            this.uceSendPartner.TabIndex = 21;
            this.uceSendPartner.Text = "Відправка документа контрагенту ";
            // 
            // uceSendDPA
            // 
            this.uceSendDPA.AutoSize = true;
            this.uceSendDPA.Location = new System.Drawing.Point(12, 163);
            this.uceSendDPA.Name = "uceSendDPA";
            this.uceSendDPA.Size = new System.Drawing.Size(171, 17);
            this.uceSendDPA.TabIndex = 20;
            this.uceSendDPA.Text = "Відправка документа в ДПС";
            // 
            // bsPartners
            // 
            this.bsPartners.DataSource = typeof(ManageRolesDS.RDPARTNACCExDataTable);
            // 
            // uceAcceptDoc
            // 
            this.uceAcceptDoc.AutoSize = true;
            this.uceAcceptDoc.Location = new System.Drawing.Point(12, 240);
            this.uceAcceptDoc.Name = "uceAcceptDoc";
            this.uceAcceptDoc.Size = new System.Drawing.Size(190, 17);
            this.uceAcceptDoc.TabIndex = 30;
            this.uceAcceptDoc.Text = "Погодження вхідних документів";
            // 
            // UCExciseRstInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Name = "UCExciseRstInfo";
            this.Size = new System.Drawing.Size(519, 347);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            this.upControls.ClientArea.ResumeLayout(false);
            this.upControls.ClientArea.PerformLayout();
            this.upControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceOutgoing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceCreate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceIncoming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucePrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDelFromTrash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSendPartner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSendDPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPartners)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAcceptDoc)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraGroupBox ctrlTitle;
        [CtrlUsing(SettingsType.SendDPA)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSendDPA;
        [CtrlUsing(SettingsType.DelFromTrash)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDelFromTrash;
        [CtrlUsing(SettingsType.Delete)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDelete;
        [CtrlUsing(SettingsType.Print)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucePrint;
        [CtrlUsing(SettingsType.ExciseCreate)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceCreate;
        [CtrlUsing(SettingsType.SendPartner)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSendPartner;
        [CtrlUsing(SettingsType.Export)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceExport;
        [CtrlUsing(SettingsType.ExciseOutgoing)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceOutgoing;
        [CtrlUsing(SettingsType.ExciseIncoming)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceIncoming;
        private Infragistics.Win.Misc.UltraPanel upControls;
        private System.Windows.Forms.BindingSource bsPartners;
        [CtrlUsing(SettingsType.ExciseAcceptDoc)]
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAcceptDoc;
    }
}
