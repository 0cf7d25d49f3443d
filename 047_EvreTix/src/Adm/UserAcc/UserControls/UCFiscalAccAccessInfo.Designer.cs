using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;

using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;

using ZvitInterface.Adm;

namespace EvreTix.Adm.UserAcc.UserControls
{
    public class UCFiscalAccAccessInfo : CommonClass
    {
        #region SetBindings
        //--------------------------------------------------------------
        public UCFiscalAccAccessInfo()
        {
            InitializeComponent();

            MethodSetChBsCall += new MethodSetCBsCall(UCFiscalAccAccessInfo_MethodSetCBsCall);
        }
        //--------------------------------------------------------------
        private void UCFiscalAccAccessInfo_MethodSetCBsCall(bool check)
        {
            foreach (Control Ctrl in ctrlTitle.Controls)
            {
                if (Ctrl is UltraCheckEditor)
                    ((UltraCheckEditor)Ctrl).Checked = check;
            }
        }
        //---------------------------------------------
        #endregion

        //System component
        #region Inicialization
        //-----------------------------------------------------------------
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        //-----------------------------------------------------------------
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlTitle = new Infragistics.Win.Misc.UltraGroupBox();
            this.uceLinkedDocsCreating = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChPrint = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChExport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChSend = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChEdit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChAdd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).BeginInit();
            this.ctrlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceLinkedDocsCreating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChAdd)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlTitle
            // 
            this.ctrlTitle.Controls.Add(this.uceLinkedDocsCreating);
            this.ctrlTitle.Controls.Add(this.uChPrint);
            this.ctrlTitle.Controls.Add(this.uChExport);
            this.ctrlTitle.Controls.Add(this.uChSend);
            this.ctrlTitle.Controls.Add(this.uChEdit);
            this.ctrlTitle.Controls.Add(this.uChAdd);
            this.ctrlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTitle.Location = new System.Drawing.Point(0, 0);
            this.ctrlTitle.Name = "ctrlTitle";
            this.ctrlTitle.Size = new System.Drawing.Size(308, 174);
            this.ctrlTitle.TabIndex = 4;
            this.ctrlTitle.Text = "Реєстр первинних документів ";
            // 
            // uceLinkedDocsCreating
            // 
            this.uceLinkedDocsCreating.Location = new System.Drawing.Point(10, 122);
            this.uceLinkedDocsCreating.Name = "uceLinkedDocsCreating";
            this.uceLinkedDocsCreating.Size = new System.Drawing.Size(292, 20);
            this.uceLinkedDocsCreating.TabIndex = 14;
            this.uceLinkedDocsCreating.Text = "Створення первинного документа на основі іншого";
            // 
            // uChPrint
            // 
            this.uChPrint.Location = new System.Drawing.Point(10, 148);
            this.uChPrint.Name = "uChPrint";
            this.uChPrint.Size = new System.Drawing.Size(168, 20);
            this.uChPrint.TabIndex = 13;
            this.uChPrint.Text = "Друк";
            // 
            // uChExport
            // 
            this.uChExport.Location = new System.Drawing.Point(10, 96);
            this.uChExport.Name = "uChExport";
            this.uChExport.Size = new System.Drawing.Size(168, 20);
            this.uChExport.TabIndex = 12;
            this.uChExport.Text = "Експорт";
            // 
            // uChSend
            // 
            this.uChSend.Location = new System.Drawing.Point(10, 72);
            this.uChSend.Name = "uChSend";
            this.uChSend.Size = new System.Drawing.Size(168, 20);
            this.uChSend.TabIndex = 11;
            this.uChSend.Text = "Відправка";
            // 
            // uChEdit
            // 
            this.uChEdit.Location = new System.Drawing.Point(10, 48);
            this.uChEdit.Name = "uChEdit";
            this.uChEdit.Size = new System.Drawing.Size(168, 20);
            this.uChEdit.TabIndex = 4;
            this.uChEdit.Text = "Редагування";
            // 
            // uChAdd
            // 
            this.uChAdd.Location = new System.Drawing.Point(10, 24);
            this.uChAdd.Name = "uChAdd";
            this.uChAdd.Size = new System.Drawing.Size(168, 20);
            this.uChAdd.TabIndex = 2;
            this.uChAdd.Text = "Створення";
            // 
            // UCFiscalAccAccessInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlTitle);
            this.Name = "UCFiscalAccAccessInfo";
            this.Size = new System.Drawing.Size(308, 174);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlTitle)).EndInit();
            this.ctrlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceLinkedDocsCreating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChAdd)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ctrlTitle;
        [CtrlUsing(SettingsType.Send)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uChSend;
        [CtrlUsing(SettingsType.Edit)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdit;
        [CtrlUsing(SettingsType.Add)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uChAdd;
        [CtrlUsing(SettingsType.Export)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uChExport;
        [CtrlUsing(SettingsType.Print)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uChPrint;
        [CtrlUsing(SettingsType.CreateLinkedDocs)]
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uceLinkedDocsCreating;

        #endregion
    }
}
