/*
 * A user control that shows a captioned group box holding an "edit" check box; TitleText reads and
 * writes the caption, and the base class's MethodSetChBsCall event sets every UltraCheckEditor in
 * the group box to one value.
 */
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using EvreTix.Adm.UserAcc.Library.Classes;


namespace EvreTix.Org
{
    public class UCAccessSprOrg : EvreTix.Adm.UserAcc.Library.Interfaces.CommonClass
    {
        private System.ComponentModel.IContainer components;
        private UltraGroupBox ctrlTitle;
        [CtrlUsing(ZvitInterface.Adm.SettingsType.Edit)]
        public UltraCheckEditor CbEdit;

        public UCAccessSprOrg()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent so ctrlTitle already exists whenever the
            // handler runs.
            MethodSetChBsCall += new EvreTix.Adm.UserAcc.Library.Interfaces.MethodSetCBsCall(UCAccessSprOrg_MethodSetCBsCall);
        }

        public override string TitleText
        {
            get
            {
                return ctrlTitle.Text;
            }
            set
            {
                ctrlTitle.Text = value;
            }
        }

        private void UCAccessSprOrg_MethodSetCBsCall(bool check)
        {
            foreach (Control ctrl in ctrlTitle.Controls)
            {
                // The as-cast yields null for children that are not check editors, so those are
                // skipped rather than throwing.
                UltraCheckEditor CbChild = ctrl as UltraCheckEditor;
                if (CbChild != null)
                {
                    CbChild.Checked = check;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// CbEdit is added to ctrlTitle.Controls here, which is what lets the check-all handler
        /// reach it.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlTitle = new UltraGroupBox();
            this.CbEdit = new UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).BeginInit();
            this.ctrlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.CbEdit);
            this.ctrlTitle.Dock = DockStyle.Fill;
            this.ctrlTitle.Location = new System.Drawing.Point(0, 0);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(469, 215);
            this.ctrlTitle.TabIndex = 1;
            this.ctrlTitle.Text = "Заголовок элемента управления:";
            // 
            // CbEdit
            // 
            this.CbEdit.Location = new System.Drawing.Point(10, 23);
            this.CbEdit.Name = "CbEdit";
            this.CbEdit.Size = new System.Drawing.Size(165, 20);
            this.CbEdit.TabIndex = 7;
            this.CbEdit.Text = "Редагування";
            // 
            // UCAccessSprOrg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Name = "UCAccessSprOrg";
            this.Size = new System.Drawing.Size(469, 215);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbEdit)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
