/*
 * Shows a modal dialog for editing incoming (POP or the other protocol in the combo) and outgoing
 * SMTP mail settings. ShowForm builds the form from a MoreMailSettings object, and the constructor
 * loads every value into the editors. When the dialog closes with OK, the edited values are
 * written back into that same object. While the form is open, event handlers reset the default
 * ports when SSL or the protocol changes, enable the login fields only while authentication is
 * checked, lock the protocol for ukr.net servers, and enable OK only while the required fields are
 * filled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace EvreTix.Org.Wizard
{
    public class FormMoreMailSettings : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Plain property bag passed in and out of the dialog; the form keeps no copy of it after
        /// closing.
        /// </summary>
        public class MoreMailSettings
        {
            public MailProto Proto { get; set; }

            public string POPSrv { get; set; }
            public ushort POPPort { get; set; }
            public string POPLogin { get; set; }
            public string POPPasw { get; set; }
            public bool POPssl { get; set; }
            public bool POPAuth { get; set; }

            public string SMTPSrv { get; set; }
            public ushort SMTPPort { get; set; }
            public string SMTPLogin { get; set; }
            public string SMTPPasw { get; set; }
            public bool SMTPssl { get; set; }
            public bool SMTPAuth { get; set; }
        }

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private UltraCheckEditor cbSMTPAuth;
        private UltraCheckEditor cbSMTPssl;
        private UltraNumericEditor edSMTPPort;
        private UltraTextEditor edSMTPPasw;
        private UltraTextEditor edSMTPLogin;
        private UltraTextEditor edSMTPSrv;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private UltraCheckEditor cbPOPAuth;
        private Infragistics.Win.Misc.UltraButton ultraBtCopyParam;
        private UltraCheckEditor cbPOPssl;
        private UltraNumericEditor edPOPPort;
        private UltraTextEditor edPOPPasw;
        private UltraTextEditor edPOPLogin;
        private UltraTextEditor edPOPSrv;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private SimpleButton btOk;
        private SimpleButton btCancel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel30;
        private UltraComboEditor cbProto;

        /// <summary>
        /// Server-name suffix that forces the protocol item with value 1 and disables the protocol
        /// combo.
        /// </summary>
        readonly string ukr_net = "ukr.net";

        private FormMoreMailSettings(FormMoreMailSettings.MoreMailSettings settings)
           
        {
            InitializeComponent();

            if (Globals.InteropMode != PrgInteropMode.None)
                Common.UI.CustomControls.SetButtonsStyle(new SimpleButton[] { btCancel });

            // These handlers are attached before the values are loaded below, so loading a server
            // or login text runs checkEmailConfig and sets the OK button's state.
            edPOPSrv.ValueChanged += editors_ValueChanged;
            edPOPLogin.ValueChanged += editors_ValueChanged;
            edSMTPSrv.ValueChanged += editors_ValueChanged;
            edSMTPLogin.ValueChanged += editors_ValueChanged;


            cbProto.SelectedIndex = settings.Proto != MailProto.pop ? 1 : 0;
            cbProto.Enabled = settings.POPSrv == null || !settings.POPSrv.EndsWith(ukr_net);
            // A change of check state here runs SetDefaultPOPPort, and the saved port loaded below
            // replaces that default.
            cbPOPssl.Checked = settings.POPssl;
            // Setting the text fires edPOPSrv_TextChanged, which for a server ending in ukr.net
            // forces protocol value 1 and a default port before the saved port is loaded on the
            // next line.
            edPOPSrv.Text = settings.POPSrv;
            edPOPPort.Value = settings.POPPort;
            edPOPLogin.Text = settings.POPLogin;
            edPOPPasw.Text = settings.POPPasw;
            cbPOPAuth.Checked = settings.POPAuth;

            edSMTPSrv.Text = settings.SMTPSrv;
            // SSL is set before the port for the same reason as on the POP side:
            // SetDefaultSMTPPort must not overwrite the saved port.
            cbSMTPssl.Checked = settings.SMTPssl;
            edSMTPPort.Value = settings.SMTPPort;
            edSMTPLogin.Text = settings.SMTPLogin;
            edSMTPPasw.Text = settings.SMTPPasw;
            cbSMTPAuth.Checked = settings.SMTPAuth;
        }

        private void editors_ValueChanged(object sender, EventArgs e)
        {
            checkEmailConfig();
        }

        /// <summary>
        /// Hides the base ShowDialog. On OK it copies every editor into the given object's
        /// properties; on Cancel the object is left untouched. Convert.ToUInt16 throws
        /// OverflowException if an editor holds a value outside 0..65535.
        /// </summary>
        new DialogResult ShowDialog(ref FormMoreMailSettings.MoreMailSettings settings)
        {
            DialogResult dr = base.ShowDialog();
            if (dr == DialogResult.OK)
            {
                settings.Proto = GetMailProto();

                settings.POPSrv = edPOPSrv.Text;
                settings.POPPort = Convert.ToUInt16(edPOPPort.Value);
                settings.POPLogin = edPOPLogin.Text;
                settings.POPPasw = edPOPPasw.Text;
                settings.POPssl = cbPOPssl.Checked;
                settings.POPAuth = cbPOPAuth.Checked;

                settings.SMTPSrv = edSMTPSrv.Text;
                settings.SMTPPort = Convert.ToUInt16(edSMTPPort.Value);
                settings.SMTPLogin = edSMTPLogin.Text;
                settings.SMTPPasw = edSMTPPasw.Text;
                settings.SMTPssl = cbSMTPssl.Checked;
                settings.SMTPAuth = cbSMTPAuth.Checked;
            }
            return dr;
        }

        public static DialogResult ShowForm(ref FormMoreMailSettings.MoreMailSettings settings)
        {
            // The using block disposes the form after the result has been read back into settings.
            using (FormMoreMailSettings dlg = new FormMoreMailSettings(settings))
            {
                return dlg.ShowDialog(ref settings);
            }
        }

        MailProto GetMailProto()
        {
            // The combo items carry DataValue 0 or 1, so the string parsed here is "0" or "1".
            // Enum.Parse accepts numeric strings and returns the MailProto member with that
            // integer value.
            return (MailProto)Enum.Parse(typeof(MailProto), cbProto.SelectedItem.DataValue.ToString());
        }

        private void SetDefaultPOPPort()
        {
            // Example: SSL checked with the pop protocol gives 995; SSL unchecked with the other
            // protocol gives 143.
            if (cbPOPssl.Checked) edPOPPort.Value = GetMailProto() == MailProto.pop ? 995 : 993;
            else edPOPPort.Value = GetMailProto() == MailProto.pop ? 110 : 143;
        }
        private void SetDefaultSMTPPort()
        {
            if (cbSMTPssl.Checked) edSMTPPort.Value = 465;
            else edSMTPPort.Value = 25;
        }

        private void cbPOPAuth_CheckedChanged(object sender, EventArgs e)
        {
            edPOPLogin.Enabled = cbPOPAuth.Checked;
            edPOPPasw.Enabled = cbPOPAuth.Checked;
            checkEmailConfig();
        }

        private void cbSMTPAuth_CheckedChanged(object sender, EventArgs e)
        {
            edSMTPLogin.Enabled = cbSMTPAuth.Checked;
            edSMTPPasw.Enabled = cbSMTPAuth.Checked;
            checkEmailConfig();
        }

        private void cbPOPssl_CheckedChanged(object sender, EventArgs e)
        {
            SetDefaultPOPPort();
        }

        private void cbSMTPssl_CheckedChanged(object sender, EventArgs e)
        {
            SetDefaultSMTPPort();
        }

        private void cbProto_ValueChanged(object sender, EventArgs e)
        {
            SetDefaultPOPPort();
        }
        /// <summary>
        /// OK stays enabled only while both server names are non-empty and each checked Auth box
        /// has a non-empty login; passwords are never required. For example, with POP Auth checked
        /// and an empty POP login, OK is disabled.
        /// </summary>
        private void checkEmailConfig()
        {
            bool flag = true;
            if (string.IsNullOrEmpty(edPOPSrv.Text) || string.IsNullOrEmpty(edSMTPSrv.Text) ||
                cbPOPAuth.Checked && string.IsNullOrEmpty(edPOPLogin.Text) ||
                cbSMTPAuth.Checked && string.IsNullOrEmpty(edSMTPLogin.Text))
            {
                flag = false;
            }

            btOk.Enabled = flag;
        }

        /// <summary>
        /// The SMTP server is kept only if it starts with "smtp", the POP server starts with "pop",
        /// and the parts after those prefixes match. For example, "smtp.mail.example" and
        /// "pop.mail.example" both leave ".mail.example", so the SMTP server stays. Otherwise it is
        /// replaced with the trimmed POP server. Setting cbSMTPssl can reset the SMTP port through
        /// its CheckedChanged handler. The Auth state and the port are not copied.
        /// </summary>
        private void ultraBtCopyParam_Click(object sender, EventArgs e)
        {
            if (!edSMTPSrv.Text.StartsWith("smtp") || !edPOPSrv.Text.StartsWith("pop") ||
                edSMTPSrv.Text.Trim().Substring(4) != edPOPSrv.Text.Trim().Substring(3))
            {
                edSMTPSrv.Text = edPOPSrv.Text.Trim();
            }
            edSMTPLogin.Text = edPOPLogin.Text;
            cbSMTPssl.Checked = cbPOPssl.Checked;
            edSMTPPasw.Text = edPOPPasw.Text;
        }

        private void edPOPSrv_TextChanged(object sender, EventArgs e)
        {
            // The combo is re-enabled on every edit, so it is locked only while the trimmed,
            // lower-cased text ends with ukr.net.
            cbProto.Enabled = true;
            if (edPOPSrv.Text.ToLower().Trim().EndsWith(ukr_net))
            {
                cbProto.Enabled = false;
                cbProto.Value = 1;
                // The explicit call resets the port even when the value was already 1 and no
                // ValueChanged event fired.
                SetDefaultPOPPort();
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
        /// Both Auth boxes start checked, so their CheckedChanged handlers run only when a loaded
        /// value is false. btOk and btCancel close the dialog with OK and Cancel and serve as the
        /// Accept and Cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMoreMailSettings));
            Infragistics.Win.Appearance appearanceSMTPSrv = new Infragistics.Win.Appearance();
            ValueListItem valueListItem7 = new ValueListItem();
            ValueListItem valueListItem8 = new ValueListItem();
            Infragistics.Win.Appearance appearanceCopyParam = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearancePOPSrv = new Infragistics.Win.Appearance();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbSMTPAuth = new UltraCheckEditor();
            this.cbSMTPssl = new UltraCheckEditor();
            this.edSMTPPort = new UltraNumericEditor();
            this.edSMTPPasw = new UltraTextEditor();
            this.edSMTPLogin = new UltraTextEditor();
            this.edSMTPSrv = new UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
            this.cbProto = new UltraComboEditor();
            this.cbPOPAuth = new UltraCheckEditor();
            this.ultraBtCopyParam = new Infragistics.Win.Misc.UltraButton();
            this.cbPOPssl = new UltraCheckEditor();
            this.edPOPPort = new UltraNumericEditor();
            this.edPOPPasw = new UltraTextEditor();
            this.edPOPLogin = new UltraTextEditor();
            this.edPOPSrv = new UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.btOk = new SimpleButton();
            this.btCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSMTPAuth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSMTPssl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSMTPPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSMTPPasw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSMTPLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSMTPSrv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbProto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPOPAuth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPOPssl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPOPPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPOPPasw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPOPLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPOPSrv)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox2
            // 
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Controls.Add(this.cbSMTPAuth);
            this.ultraGroupBox2.Controls.Add(this.cbSMTPssl);
            this.ultraGroupBox2.Controls.Add(this.edSMTPPort);
            this.ultraGroupBox2.Controls.Add(this.edSMTPPasw);
            this.ultraGroupBox2.Controls.Add(this.edSMTPLogin);
            this.ultraGroupBox2.Controls.Add(this.edSMTPSrv);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // cbSMTPAuth
            // 
            this.cbSMTPAuth.Checked = true;
            this.cbSMTPAuth.CheckState = CheckState.Checked;
            resources.ApplyResources(this.cbSMTPAuth, "cbSMTPAuth");
            this.cbSMTPAuth.Name = "cbSMTPAuth";
            this.cbSMTPAuth.CheckedChanged += new EventHandler(this.cbSMTPAuth_CheckedChanged);
            // 
            // cbSMTPssl
            // 
            resources.ApplyResources(this.cbSMTPssl, "cbSMTPssl");
            this.cbSMTPssl.Name = "cbSMTPssl";
            this.cbSMTPssl.CheckedChanged += new EventHandler(this.cbSMTPssl_CheckedChanged);
            // 
            // edSMTPPort
            // 
            resources.ApplyResources(this.edSMTPPort, "edSMTPPort");
            this.edSMTPPort.Name = "edSMTPPort";
            this.edSMTPPort.PromptChar = ' ';
            // 
            // edSMTPPasw
            // 
            resources.ApplyResources(this.edSMTPPasw, "edSMTPPasw");
            this.edSMTPPasw.Name = "edSMTPPasw";
            this.edSMTPPasw.PasswordChar = '*';
            // 
            // edSMTPLogin
            // 
            resources.ApplyResources(this.edSMTPLogin, "edSMTPLogin");
            this.edSMTPLogin.Name = "edSMTPLogin";
            // 
            // edSMTPSrv
            // 
            resources.ApplyResources(this.edSMTPSrv, "edSMTPSrv");
            appearanceSMTPSrv.BackColor = Color.Cornsilk;
            this.edSMTPSrv.Appearance = appearanceSMTPSrv;
            this.edSMTPSrv.BackColor = Color.Cornsilk;
            this.edSMTPSrv.Name = "edSMTPSrv";
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // ultraGroupBox1
            // 
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Controls.Add(this.ultraLabel30);
            this.ultraGroupBox1.Controls.Add(this.cbProto);
            this.ultraGroupBox1.Controls.Add(this.cbPOPAuth);
            this.ultraGroupBox1.Controls.Add(this.ultraBtCopyParam);
            this.ultraGroupBox1.Controls.Add(this.cbPOPssl);
            this.ultraGroupBox1.Controls.Add(this.edPOPPort);
            this.ultraGroupBox1.Controls.Add(this.edPOPPasw);
            this.ultraGroupBox1.Controls.Add(this.edPOPLogin);
            this.ultraGroupBox1.Controls.Add(this.edPOPSrv);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // ultraLabel30
            // 
            resources.ApplyResources(this.ultraLabel30, "ultraLabel30");
            this.ultraLabel30.Name = "ultraLabel30";
            // 
            // cbProto
            // 
            this.cbProto.DropDownStyle = DropDownStyle.DropDownList;
            valueListItem7.DataValue = 0;
            resources.ApplyResources(valueListItem7, "valueListItem7");
            valueListItem7.ForceApplyResources = "";
            valueListItem8.DataValue = 1;
            resources.ApplyResources(valueListItem8, "valueListItem8");
            valueListItem8.ForceApplyResources = "";
            this.cbProto.Items.AddRange(new ValueListItem[] {
            valueListItem7,
            valueListItem8});
            resources.ApplyResources(this.cbProto, "cbProto");
            this.cbProto.Name = "cbProto";
            this.cbProto.ValueChanged += new EventHandler(this.cbProto_ValueChanged);
            // 
            // cbPOPAuth
            // 
            this.cbPOPAuth.Checked = true;
            this.cbPOPAuth.CheckState = CheckState.Checked;
            resources.ApplyResources(this.cbPOPAuth, "cbPOPAuth");
            this.cbPOPAuth.Name = "cbPOPAuth";
            this.cbPOPAuth.CheckedChanged += new EventHandler(this.cbPOPAuth_CheckedChanged);
            // 
            // ultraBtCopyParam
            // 
            resources.ApplyResources(this.ultraBtCopyParam, "ultraBtCopyParam");
            appearanceCopyParam.Image = global::EvreTix.Properties.Resources.tb_edit_cancel;
            this.ultraBtCopyParam.Appearance = appearanceCopyParam;
            this.ultraBtCopyParam.Name = "ultraBtCopyParam";
            this.ultraBtCopyParam.Click += new EventHandler(this.ultraBtCopyParam_Click);
            // 
            // cbPOPssl
            // 
            resources.ApplyResources(this.cbPOPssl, "cbPOPssl");
            this.cbPOPssl.Name = "cbPOPssl";
            this.cbPOPssl.CheckedChanged += new EventHandler(this.cbPOPssl_CheckedChanged);
            // 
            // edPOPPort
            // 
            resources.ApplyResources(this.edPOPPort, "edPOPPort");
            this.edPOPPort.Name = "edPOPPort";
            this.edPOPPort.PromptChar = ' ';
            // 
            // edPOPPasw
            // 
            resources.ApplyResources(this.edPOPPasw, "edPOPPasw");
            this.edPOPPasw.Name = "edPOPPasw";
            this.edPOPPasw.PasswordChar = '*';
            // 
            // edPOPLogin
            // 
            resources.ApplyResources(this.edPOPLogin, "edPOPLogin");
            this.edPOPLogin.Name = "edPOPLogin";
            // 
            // edPOPSrv
            // 
            resources.ApplyResources(this.edPOPSrv, "edPOPSrv");
            appearancePOPSrv.BackColor = Color.Cornsilk;
            this.edPOPSrv.Appearance = appearancePOPSrv;
            this.edPOPSrv.BackColor = Color.Cornsilk;
            this.edPOPSrv.Name = "edPOPSrv";
            this.edPOPSrv.TextChanged += new EventHandler(this.edPOPSrv_TextChanged);
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // btOk
            // 
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.Appearance.Font = ((Font)(resources.GetObject("btOk.Appearance.Font")));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.DialogResult = DialogResult.OK;
            this.btOk.Name = "btOk";
            this.btOk.ShowFocusRectangle = DefaultBoolean.False;
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Appearance.Font = ((Font)(resources.GetObject("btCancel.Appearance.Font")));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.ShowFocusRectangle = DefaultBoolean.False;
            // 
            // FormMoreMailSettings
            // 
            this.AcceptButton = this.btOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMoreMailSettings";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSMTPAuth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSMTPssl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSMTPPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSMTPPasw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSMTPLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSMTPSrv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbProto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPOPAuth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPOPssl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPOPPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPOPPasw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPOPLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPOPSrv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
