/*
 * Shows a group box of five check editors, each tagged with a CtrlUsing attribute naming a
 * settings value; the designer hides all but the journal-clearing box. The constructor hooks a
 * handler to the inherited MethodSetChBsCall event, and that handler sets every check editor in
 * the group box to the same value at once.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELVILIA.Common;
using Infragistics.Win.UltraWinEditors;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using EvreTix.Adm.UserAcc.UserControls;

namespace EvreTix.Adm.UserAcc.UserControls
{
    public partial class UCAutoProcInfo : CommonClass
    {
        [CtrlUsing(ZvitInterface.Adm.SettingsType.AutoProcStartEnabled)]
        public UltraCheckEditor uChEdStart;

        [CtrlUsing(ZvitInterface.Adm.SettingsType.AutoProcSendPartnerEnabled)]
        public UltraCheckEditor uChEdSendPartner;

        [CtrlUsing(ZvitInterface.Adm.SettingsType.AutoProcSendDPAEnabled)]
        public UltraCheckEditor uChEdSendDPA;

        [CtrlUsing(ZvitInterface.Adm.SettingsType.AutoProcImportEnabled)]
        public UltraCheckEditor uChEdImport;

        [CtrlUsing(ZvitInterface.Adm.SettingsType.AccessClearJournalsEnabled)]
        public UltraCheckEditor uChEdClear;

        public UCAutoProcInfo()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent, since the handler walks ctrlTitle, which that
            // call creates.
            MethodSetChBsCall += UCAutoProcInfo_MethodSetCBsCall;
        }

        private void UCAutoProcInfo_MethodSetCBsCall(bool check)
        {
            // Only direct children of the group box are scanned, so an editor placed inside a
            // nested container would not be changed.
            foreach (Control ctrl in this.ctrlTitle.Controls)
            {
                // Visibility is not tested, so the four hidden editors get the same value as the
                // visible one.
                if (ctrl is UltraCheckEditor)
                {
                    ((UltraCheckEditor)ctrl).Checked = check;
                }
            }
        }
    }


    partial class UCAutoProcInfo
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Docked to fill the control and parent of all five check editors, which the bulk handler
        /// relies on.
        /// </summary>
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
            this.uChEdClear = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChEdStart = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChEdSendPartner = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChEdSendDPA = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChEdImport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).BeginInit();
            this.ctrlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdSendPartner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdSendDPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdImport)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.uChEdClear);
            this.ctrlTitle.Controls.Add(this.uChEdStart);
            this.ctrlTitle.Controls.Add(this.uChEdSendPartner);
            this.ctrlTitle.Controls.Add(this.uChEdSendDPA);
            this.ctrlTitle.Controls.Add(this.uChEdImport);
            this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTitle.Location = new System.Drawing.Point(0, 0);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(359, 147);
            this.ctrlTitle.TabIndex = 4;
            this.ctrlTitle.Text = "Налаштування доступу до модулю автоматичної обробки";
            // 
            // uChEdClear
            // 
            this.uChEdClear.AccessibleDescription = "";
            this.uChEdClear.Location = new System.Drawing.Point(6, 19);
            this.uChEdClear.Name = "uChEdClear";
            this.uChEdClear.Size = new System.Drawing.Size(160, 20);
            this.uChEdClear.TabIndex = 9;
            this.uChEdClear.Text = "Очистка журнала";
            // 
            // uChEdStart
            // 
            this.uChEdStart.AccessibleDescription = "";
            this.uChEdStart.Location = new System.Drawing.Point(6, 121);
            this.uChEdStart.Name = "uChEdStart";
            this.uChEdStart.Size = new System.Drawing.Size(193, 20);
            this.uChEdStart.TabIndex = 7;
            this.uChEdStart.Text = "Запуск автоматичної обробки";
            this.uChEdStart.Visible = false;
            // 
            // uChEdSendPartner
            // 
            this.uChEdSendPartner.Location = new System.Drawing.Point(6, 95);
            this.uChEdSendPartner.Name = "uChEdSendPartner";
            this.uChEdSendPartner.Size = new System.Drawing.Size(353, 20);
            this.uChEdSendPartner.TabIndex = 3;
            this.uChEdSendPartner.Text = "Налаштування відправки  первинних документів контрагенту";
            this.uChEdSendPartner.Visible = false;
            // 
            // uChEdSendDPA
            // 
            this.uChEdSendDPA.Location = new System.Drawing.Point(6, 69);
            this.uChEdSendDPA.Name = "uChEdSendDPA";
            this.uChEdSendDPA.Size = new System.Drawing.Size(316, 20);
            this.uChEdSendDPA.TabIndex = 2;
            this.uChEdSendDPA.Text = "Налаштування відправки  ПН на реєстрацію в ДПС";
            this.uChEdSendDPA.Visible = false;
            // 
            // uChEdImport
            // 
            this.uChEdImport.Location = new System.Drawing.Point(6, 43);
            this.uChEdImport.Name = "uChEdImport";
            this.uChEdImport.Size = new System.Drawing.Size(249, 20);
            this.uChEdImport.TabIndex = 1;
            this.uChEdImport.Text = "Налаштування імпорту";
            this.uChEdImport.Visible = false;
            // 
            // UCAutoProcInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Name = "UCAutoProcInfo";
            this.Size = new System.Drawing.Size(359, 147);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uChEdClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdSendPartner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdSendDPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdImport)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
