/*
 * Shows a modal dialog for editing the current firm's signature settings, and tells the caller
 * whether those edits were accepted. The constructor fills the form with the settings control and
 * sets the checkbox from the firm's organisation record. Run returns the checkbox state on both OK
 * and Cancel, but replaces the settings table only on OK. Clicking OK first validates the settings
 * and keeps the dialog open if there are errors.
 */
using System;
using System.Windows.Forms;

using MELVILIA.Config;

using Infragistics.Win.UltraWinEditors;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using ZvitData;

using ZvitInterface;

namespace EvreTix
{
    public class FormMSignSett : global::ZvitClientInterface.FormZBase
    {
        private readonly UCSignSettings _ucmSignSett;

        public FormMSignSett(SignSetDS.AllSettingsDataTable signSettTable)
        {
            var orgService = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IOrg)) as IOrg;

            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.Server)
                Common.UI.CustomControls.SetButtonsStyle(uButton_Cancel);

            _ucmSignSett = new UCSignSettings(Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, signSettTable,true);
            Controls.Add(_ucmSignSett);
            _ucmSignSett.Dock = DockStyle.Fill;
            // Bringing the control to the front makes it dock last, so Fill takes the space left
            // by the controls added in InitializeComponent.
            _ucmSignSett.BringToFront();

            var data = orgService.GetOrgByCode(Client.Globals.CurrentFirm);
            if (data.ORG.Rows.Count != 0)
            {
                // A null value or zero leaves the box unchecked, and any non-zero value checks it.
                cbSignStampStrong.Checked = !data.ORG[0].IsSIGNSTAMPSTRONGNull() && data.ORG[0].SIGNSTAMPSTRONG != 0;
            }
        }

        public static bool Run(ref SignSetDS.AllSettingsDataTable signSettTable,out bool signStampStrong)
        {
            using (var frm = new FormMSignSett(signSettTable))
            {
        
            var dr = frm.ShowDialog();
            // This is read before the result is checked, so the caller gets the checkbox state
            // even after Cancel.
            signStampStrong = frm.cbSignStampStrong.Checked;
            if (dr == DialogResult.OK)
            {
                signSettTable = frm._ucmSignSett.GetSettings();
                return true;
            }
            return false;
            }
        }

        private void uButton_OK_Click(object sender, EventArgs e)
        {
            var error = _ucmSignSett.CheckError();
            if (!String.IsNullOrEmpty(error))
            {
                MsgBox.Show(error, MessageBoxIcon.Warning);
                // Without this, the button's DialogResult of OK would close the dialog even though
                // the settings are invalid.
                DialogResult = DialogResult.None;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMSignSett));
            this.uButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.uButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbSignStampStrong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSignStampStrong)).BeginInit();
            this.SuspendLayout();
            // 
            // uButton_OK
            // 
            resources.ApplyResources(this.uButton_OK, "uButton_OK");
            this.uButton_OK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uButton_OK.Appearance.Font")));
            this.uButton_OK.Appearance.Options.UseFont = true;
            this.uButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uButton_OK.Name = "uButton_OK";
            this.uButton_OK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.uButton_OK.Click += new System.EventHandler(this.uButton_OK_Click);
            // 
            // uButton_Cancel
            // 
            resources.ApplyResources(this.uButton_Cancel, "uButton_Cancel");
            this.uButton_Cancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uButton_Cancel.Appearance.Font")));
            this.uButton_Cancel.Appearance.Options.UseFont = true;
            this.uButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uButton_Cancel.Name = "uButton_Cancel";
            this.uButton_Cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbSignStampStrong);
            this.panel1.Controls.Add(this.uButton_Cancel);
            this.panel1.Controls.Add(this.uButton_OK);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cbSignStampStrong
            // 
            resources.ApplyResources(this.cbSignStampStrong, "cbSignStampStrong");
            this.cbSignStampStrong.Name = "cbSignStampStrong";
            // 
            // FormMSignSett
            // 
            this.AcceptButton = this.uButton_OK;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uButton_Cancel;
            this.Controls.Add(this.panel1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormMSignSett.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMSignSett";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbSignStampStrong)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.SimpleButton uButton_OK;
        private DevExpress.XtraEditors.SimpleButton uButton_Cancel;
        private System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.Panel panel1;
        private UltraCheckEditor cbSignStampStrong;
    }
}
