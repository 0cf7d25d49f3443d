/*
 * A WinForms panel of six Infragistics check boxes for a register of tax invoices: edit, create,
 * export, send, print and service functions. Each box is tagged with a CtrlUsing SettingsType
 * value. Two CheckedChanged handlers couple Edit and Add, and a handler on the base class's
 * MethodSetChBsCall ticks or clears every box in the group at once.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface.Adm;

namespace EvreTix.Adm.UserAcc.UserControls
{
    public class UCRNNAccessInfo : CommonClass
    {
        private IContainer components;
        private UltraGroupBox ctrlTitle;
        [CtrlUsing( SettingsType.ceRNEdit)]
        public UltraCheckEditor uChEdit;
        [CtrlUsing(SettingsType.ceRNAdd)]
        public UltraCheckEditor uChAdd;
        [CtrlUsing( SettingsType.cRNExport )]
        public UltraCheckEditor uChExport;
        [CtrlUsing(SettingsType.cRNSend)]
        public UltraCheckEditor uChSend;
        [CtrlUsing(SettingsType.cRNPrint)]
        public UltraCheckEditor uChPrint;
        [CtrlUsing(SettingsType.cServiceFuncs)]
        public UltraCheckEditor uChServiceFunc;

        public UCRNNAccessInfo()
        {
            InitializeComponent();
            MethodSetChBsCall += UCRNNAccessInfo_MethodSetCBsCall;
        }

        /// <summary>
        /// With the handler below, this keeps the rule that Add is never checked while Edit is
        /// clear: clearing Edit also clears Add.
        /// </summary>
        private void uChEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (!uChEdit.Checked)
                uChAdd.Checked = false;
        }

        /// <summary>
        /// Checking Add forces Edit on. The two handlers cannot loop: this one only sets Edit to
        /// true, which the Edit handler ignores, and the Edit handler only clears Add, which this
        /// one ignores.
        /// </summary>
        private void uChAdd_CheckedChanged(object sender, EventArgs e)
        {
            if (uChAdd.Checked)
                uChEdit.Checked = true;
        }

        /// <summary>
        /// Boxes are visited in the order they were added: Print, Send, Export, Edit, Add,
        /// ServiceFunc. On check = false, clearing Edit already clears Add, and Add is then set
        /// false again, so the rule still holds.
        /// </summary>
        private void UCRNNAccessInfo_MethodSetCBsCall(bool check)
        {
            foreach (var constrl in ctrlTitle.Controls)
            {
                if (constrl is UltraCheckEditor ctrl)
                    ctrl.Checked = check;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ctrlTitle = new UltraGroupBox();
            this.uChPrint = new UltraCheckEditor();
            this.uChSend = new UltraCheckEditor();
            this.uChExport = new UltraCheckEditor();
            this.uChEdit = new UltraCheckEditor();
            this.uChAdd = new UltraCheckEditor();
            this.uChServiceFunc = new UltraCheckEditor();
            ((ISupportInitialize)this.ctrlTitle).BeginInit();
            this.ctrlTitle.SuspendLayout();
            ((ISupportInitialize)this.uChPrint).BeginInit();
            ((ISupportInitialize)this.uChSend).BeginInit();
            ((ISupportInitialize)this.uChExport).BeginInit();
            ((ISupportInitialize)this.uChEdit).BeginInit();
            ((ISupportInitialize)this.uChAdd).BeginInit();
            ((ISupportInitialize)this.uChServiceFunc).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.uChPrint);
            this.ctrlTitle.Controls.Add(this.uChSend);
            this.ctrlTitle.Controls.Add(this.uChExport);
            this.ctrlTitle.Controls.Add(this.uChEdit);
            this.ctrlTitle.Controls.Add(this.uChAdd);
            this.ctrlTitle.Controls.Add(this.uChServiceFunc);
            this.ctrlTitle.Dock = DockStyle.Fill;
            this.ctrlTitle.Location = new Point(0, 0);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new Size(441, 171);
            this.ctrlTitle.TabIndex = 3;
            this.ctrlTitle.Text = "Реєстр отриманих та виданих податкових накладних";
            // 
            // uChPrint
            // 
            this.uChPrint.AutoSize = true;
            this.uChPrint.Location = new Point(10, 96);
            this.uChPrint.Name = "uChPrint";
            this.uChPrint.Size = new Size(48, 17);
            this.uChPrint.TabIndex = 13;
            this.uChPrint.Text = "Друк";
            // 
            // uChSend
            // 
            this.uChSend.AutoSize = true;
            this.uChSend.Location = new Point(10, 120);
            this.uChSend.Name = "uChSend";
            this.uChSend.Size = new Size(218, 17);
            this.uChSend.TabIndex = 11;
            this.uChSend.Text = "Відправка, зашифрувати та зберегти";
            // 
            // uChExport
            // 
            this.uChExport.AutoSize = true;
            this.uChExport.Location = new Point(10, 72);
            this.uChExport.Name = "uChExport";
            this.uChExport.Size = new Size(64, 17);
            this.uChExport.TabIndex = 9;
            this.uChExport.Text = "Експорт";
            // 
            // uChEdit
            // 
            this.uChEdit.AutoSize = true;
            this.uChEdit.Location = new Point(10, 24);
            this.uChEdit.Name = "uChEdit";
            this.uChEdit.Size = new Size(324, 17);
            this.uChEdit.TabIndex = 4;
            this.uChEdit.Text = "Редагування (створення, видалення), копіювання, імпорт";
            this.uChEdit.CheckedChanged += new EventHandler(this.uChEdit_CheckedChanged);
            // 
            // uChAdd
            // 
            this.uChAdd.AutoSize = true;
            this.uChAdd.Location = new Point(10, 48);
            this.uChAdd.Name = "uChAdd";
            this.uChAdd.Size = new Size(178, 17);
            this.uChAdd.TabIndex = 2;
            this.uChAdd.Text = "Створення ПН, Дод. 2, Дод. 1";
            this.uChAdd.CheckedChanged += new EventHandler(this.uChAdd_CheckedChanged);
            // 
            // uChServiceFunc
            // 
            this.uChServiceFunc.AutoSize = true;
            this.uChServiceFunc.Location = new Point(10, 144);
            this.uChServiceFunc.Name = "uChServiceFunc";
            this.uChServiceFunc.Size = new Size(107, 17);
            this.uChServiceFunc.TabIndex = 1;
            this.uChServiceFunc.Text = "Сервісні функції";
            // 
            // UCRNNAccessInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Name = "UCRNNAccessInfo";
            this.Size = new Size(441, 171);
            ((ISupportInitialize)this.ctrlTitle).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            this.ctrlTitle.PerformLayout();
            ((ISupportInitialize)this.uChPrint).EndInit();
            ((ISupportInitialize)this.uChSend).EndInit();
            ((ISupportInitialize)this.uChExport).EndInit();
            ((ISupportInitialize)this.uChEdit).EndInit();
            ((ISupportInitialize)this.uChAdd).EndInit();
            ((ISupportInitialize)this.uChServiceFunc).EndInit();
            this.ResumeLayout(false);
        }
    }
}
