/*
 * Lets the user tick certificates in a list and confirm the choice, in one of two modes picked by
 * the constructor. Built from a CertSettingsHelper, the form lists that helper's certificates and
 * on OK passes the ticked codes to the helper's Check, closing only if Check succeeds. Built from
 * a certificate table, it instead makes sure each ticked certificate has stored key info before
 * closing with OK. Where no key info is found, it asks the user to pick a key through
 * FormSelectCert. In both modes the OK button is enabled only while at least one certificate is
 * ticked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZvitData;
using Common;
using Common.UI;

namespace EvreTix.CorrespondenceJournal.Settings
{
    /// <summary>
    /// Summary description for FormCheckSigners.
    /// </summary>
    public class FormCheckSigners : ZvitClientInterface.FormZBase
    {
        private UCAutoProcCertificates ucAutoProcCertificates;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private DevExpress.XtraEditors.SimpleButton ubCheckAll;
        private DevExpress.XtraEditors.SimpleButton ubUnCheckAll;
        private DevExpress.XtraEditors.SimpleButton ubOk;
        private DevExpress.XtraEditors.SimpleButton ubCancel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set only by the settings constructor; OK uses it when no certificate table was given.
        /// </summary>
        private CertSettingsHelper _SettHelper;
        /// <summary>
        /// Set only by the table constructor; when non-null, OK takes the key-info path instead of
        /// the helper.
        /// </summary>
        private CertDS.CERTIFDataTable _Certif;
        private Boolean _EnciptherCerts;

        public FormCheckSigners(CertSettingsHelper settHelper)
        {
            this._SettHelper = settHelper;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Custom button styling is applied in every interop mode except PrgGovServices.
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.PrgGovServices)
            {
                CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { this.ubCancel, this.ubUnCheckAll, this.ubCheckAll });
            }
            base.CenterToParent();

            ucAutoProcCertificates.Init(_SettHelper.CertifVar);
            // Subscribed after Init, and refreshButton is called directly below, so the OK state
            // matches the initial list whether or not Init raised the event.
            ucAutoProcCertificates.CheckedChanged += new EventHandler(ucAutoProcCertificates_CheckedChanged);

            this.refreshButton();
        }

        public FormCheckSigners(CertDS.CERTIFDataTable certif, Boolean encipherCerts)
        {
            this._Certif = certif;
            this._EnciptherCerts = encipherCerts;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.PrgGovServices)
            {
                CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { this.ubCancel, this.ubUnCheckAll, this.ubCheckAll });
            }
            if (encipherCerts)
            {

                // The caption gets a suffix marking that these certificates are for encryption.
                this.Text += " (шифрування)";
            }

            base.CenterToParent();

            ucAutoProcCertificates.Init(_Certif);
            ucAutoProcCertificates.CheckedChanged += new EventHandler(ucAutoProcCertificates_CheckedChanged);

            this.refreshButton();
        }
        private void ubOk_Click(object sender, System.EventArgs e)
        {
            // A table from the second constructor selects the key-info path; otherwise the helper
            // decides.
            if (this._Certif != null)
            {
                ZvitInterface.ICert bb = ZvitInterface.ObjHelper.GetCert;
                System.Collections.Generic.List<long> checkedCertLst = ucAutoProcCertificates.GetCheckedCertificates();
                foreach (CertDS.CERTIFRow v_CertRow in this._Certif)
                {
                    if (checkedCertLst.Contains(v_CertRow.CODE))
                    {
                        // The row is copied into a one-row table so that FormSelectCert receives
                        // only this certificate.
                        CertDS.CERTIFDataTable CertIfSing = new CertDS.CERTIFDataTable();
                        CertIfSing.ImportRow(v_CertRow);

                        string v_SerIalNum = CertIfSing[0].SERIAL;
                        Guid? v_KeyVersionGuid = null;
                        // Looks up stored key info by serial with no key version; a null result
                        // means none is recorded for this certificate, so the user is asked for
                        // one.
                        var v_SignNum = EvreTix.Doc.DocSigner.GetCertKeyInfoBySerial(v_SerIalNum, v_KeyVersionGuid);
                        
                        if (v_SignNum == null) 
                        {
                            // The certificate body is fetched by CODE only when the copied row
                            // lacks it, and only the copy is changed, not the source table.
                            if (CertIfSing[0].IsCERTDATANull()==true)
                            {
                                CertIfSing[0].CERTDATA = bb.GetCertData(v_CertRow.CODE);
                            }
                            Int32 v_SignLevelTmp = CertIfSing[0].SIGNLEVEL;
                            using (Doc.FormSelectCert fo = new EvreTix.Doc.FormSelectCert((ZvitInterface.DocSignState)v_SignLevelTmp, CertIfSing, v_KeyVersionGuid ))
                            {
                                // Cancelling returns without setting DialogResult, so the form
                                // stays open; key info already saved for earlier rows in this loop
                                // is kept.
                                if (fo.ShowDialog() != DialogResult.OK)
                                {
                                    return;
                                }

                                EvreTix.Doc.DocSigner.CertSKeyInfo v_KeyInfo = fo.CertSKeyInfo;
                                v_KeyVersionGuid = null;
                                EvreTix.Doc.DocSigner.SaveCertKeyInfoBySignInfo(v_KeyInfo, v_KeyVersionGuid);
                            }
                           
                        }
                        CertIfSing.Dispose();
                        CertIfSing = null;
                    }
                }
                // Reached only after every ticked certificate has key info, either found or just
                // saved.
                this.DialogResult = DialogResult.OK;
                return;
            }
            // If Check rejects the ticked codes, DialogResult stays unset and the form remains
            // open.
            if (this._SettHelper.Check(ucAutoProcCertificates.GetCheckedCertificates()))
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void ubCheckAll_Click(object sender, System.EventArgs e)
        {
            this.ucAutoProcCertificates.CheckAll(true);
            // Sets OK through refreshButton, so the same rule applies.
            this.refreshButton();
        }

        private void ubUnCheckAll_Click(object sender, System.EventArgs e)
        {
            this.ucAutoProcCertificates.CheckAll(false);
            // Disabled directly rather than through refreshButton, since nothing is ticked after
            // clearing.
            this.ubOk.Enabled = false;
        }
        private void ucAutoProcCertificates_CheckedChanged(object sender, EventArgs e)
        {
            this.refreshButton();
        }
        private void refreshButton()
        {
            // For example, one ticked certificate gives Count 1 and enables OK; none gives 0 and
            // disables it.
            this.ubOk.Enabled = (this.ucAutoProcCertificates.GetCheckedCertificates().Count != 0);
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit Dispose, not from a
            // finalizer.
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
            this.ucAutoProcCertificates = new EvreTix.CorrespondenceJournal.Settings.UCAutoProcCertificates();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ubOk = new DevExpress.XtraEditors.SimpleButton();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ubUnCheckAll = new DevExpress.XtraEditors.SimpleButton();
            this.ubCheckAll = new DevExpress.XtraEditors.SimpleButton();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucAutoProcCertificates
            // 
            this.ucAutoProcCertificates.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ucAutoProcCertificates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucAutoProcCertificates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAutoProcCertificates.Location = new System.Drawing.Point(0, 0);
            this.ucAutoProcCertificates.Name = "ucAutoProcCertificates";
            this.ucAutoProcCertificates.Size = new System.Drawing.Size(1059, 372);
            this.ucAutoProcCertificates.TabIndex = 0;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ubCheckAll);
            this.ultraPanel1.ClientArea.Controls.Add(this.ubUnCheckAll);
            this.ultraPanel1.ClientArea.Controls.Add(this.ubOk);
            this.ultraPanel1.ClientArea.Controls.Add(this.ubCancel);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 372);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1059, 41);
            this.ultraPanel1.TabIndex = 4;
            // 
            // ubOk
            // 
            this.ubOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubOk.Appearance.Font = new System.Drawing.Font("Arial", 9F);
            this.ubOk.Appearance.Options.UseFont = true;
            this.ubOk.AutoWidthInLayoutControl = true;
            this.ubOk.Location = new System.Drawing.Point(883, 8);
            this.ubOk.Name = "ubOk";
            this.ubOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubOk.Size = new System.Drawing.Size(75, 23);
            this.ubOk.TabIndex = 1;
            this.ubOk.Text = "ОК";
            this.ubOk.Click += new System.EventHandler(this.ubOk_Click);
            // 
            // ubCancel
            // 
            this.ubCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F);
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(976, 8);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCancel.Size = new System.Drawing.Size(75, 23);
            this.ubCancel.TabIndex = 2;
            this.ubCancel.Text = "Скасувати";
            // 
            // ubUnCheckAll
            // 
            this.ubUnCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubUnCheckAll.Appearance.Font = new System.Drawing.Font("Arial", 9F);
            this.ubUnCheckAll.Appearance.Options.UseFont = true;
            this.ubUnCheckAll.Location = new System.Drawing.Point(132, 8);
            this.ubUnCheckAll.Name = "ubUnCheckAll";
            this.ubUnCheckAll.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubUnCheckAll.Size = new System.Drawing.Size(116, 24);
            this.ubUnCheckAll.TabIndex = 4;
            this.ubUnCheckAll.Text = "Прибрати відмітки";
            this.ubUnCheckAll.Click += new System.EventHandler(this.ubUnCheckAll_Click);
            // 
            // ubCheckAll
            // 
            this.ubCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubCheckAll.Appearance.Font = new System.Drawing.Font("Arial", 9F);
            this.ubCheckAll.Appearance.Options.UseFont = true;
            this.ubCheckAll.Location = new System.Drawing.Point(12, 8);
            this.ubCheckAll.Name = "ubCheckAll";
            this.ubCheckAll.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCheckAll.Size = new System.Drawing.Size(86, 24);
            this.ubCheckAll.TabIndex = 3;
            this.ubCheckAll.Text = "Відмітити всі";
            this.ubCheckAll.Click += new System.EventHandler(this.ubCheckAll_Click);
            // 
            // FormCheckSigners
            // 
            this.AcceptButton = this.ubOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1059, 413);
            this.Controls.Add(this.ucAutoProcCertificates);
            this.Controls.Add(this.ultraPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCheckSigners";
            this.Text = "Вибір сертифікатів для запуску автоматичної обробки";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
