/*
 * A WinForms panel of four Infragistics check boxes in one group box, covering editing, export,
 * printing and service functions for a register of tax invoices. Each box carries a CtrlUsing
 * attribute naming the SettingsType value it stands for. The constructor builds the layout, then
 * hooks the base class's MethodSetChBsCall so one call can tick or clear every box at once.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface.Adm;

namespace EvreTix.Adm.UserAcc.UserControls
{
    public class UCRDAccessInfo : CommonClass
    {
        private IContainer components;
        private UltraGroupBox ctrlTitle;
        [CtrlUsing(SettingsType.ceRNEdit)]
        public UltraCheckEditor uChEdit;
        [CtrlUsing( SettingsType.cRNExport )]
        public UltraCheckEditor uChExport;
        [CtrlUsing(SettingsType.cRNPrint)]
        public UltraCheckEditor uChPrint;
        [CtrlUsing(SettingsType.cServiceFuncs)]
        public UltraCheckEditor uChServiceFunc;

        public UCRDAccessInfo()
        {
            InitializeComponent();
            MethodSetChBsCall += UCRDAccessInfo_MethodSetCBsCall;
        }

        private void UCRDAccessInfo_MethodSetCBsCall(bool check)
        {
            // Only direct children of ctrlTitle are visited; all four boxes sit there, so check =
            // true ticks all four.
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

        /// <summary>
        /// Each box is added to ctrlTitle, not to the control itself, so that the bulk toggle above
        /// finds it.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlTitle = new UltraGroupBox();
            this.uChPrint = new UltraCheckEditor();
            this.uChExport = new UltraCheckEditor();
            this.uChEdit = new UltraCheckEditor();
            this.uChServiceFunc = new UltraCheckEditor();
            ((ISupportInitialize)this.ctrlTitle).BeginInit();
            this.ctrlTitle.SuspendLayout();
            ((ISupportInitialize)this.uChPrint).BeginInit();
            ((ISupportInitialize)this.uChExport).BeginInit();
            ((ISupportInitialize)this.uChEdit).BeginInit();
            ((ISupportInitialize)this.uChServiceFunc).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.uChPrint);
            this.ctrlTitle.Controls.Add(this.uChExport);
            this.ctrlTitle.Controls.Add(this.uChEdit);
            this.ctrlTitle.Controls.Add(this.uChServiceFunc);
            this.ctrlTitle.Dock = DockStyle.Fill;
            this.ctrlTitle.Location = new Point(0, 0);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new Size(339, 122);
            this.ctrlTitle.TabIndex = 4;
            this.ctrlTitle.Text = "Реєстр отриманих та виданих податкових накладних";
            // 
            // uChPrint
            // 
            this.uChPrint.AutoSize = true;
            this.uChPrint.Location = new Point(10, 71);
            this.uChPrint.Name = "uChPrint";
            this.uChPrint.Size = new Size(48, 17);
            this.uChPrint.TabIndex = 13;
            this.uChPrint.Text = "Друк";
            // 
            // uChExport
            // 
            this.uChExport.AutoSize = true;
            this.uChExport.Location = new Point(10, 47);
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
            // 
            // uChServiceFunc
            // 
            this.uChServiceFunc.AutoSize = true;
            this.uChServiceFunc.Location = new Point(10, 94);
            this.uChServiceFunc.Name = "uChServiceFunc";
            this.uChServiceFunc.Size = new Size(107, 17);
            this.uChServiceFunc.TabIndex = 1;
            this.uChServiceFunc.Text = "Сервісні функції";
            // 
            // UCRDAccessInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Name = "UCRDAccessInfo";
            this.Size = new Size(339, 122);
            ((ISupportInitialize)this.ctrlTitle).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            this.ctrlTitle.PerformLayout();
            ((ISupportInitialize)this.uChPrint).EndInit();
            ((ISupportInitialize)this.uChExport).EndInit();
            ((ISupportInitialize)this.uChEdit).EndInit();
            ((ISupportInitialize)this.uChServiceFunc).EndInit();
            this.ResumeLayout(false);
        }
    }
}
