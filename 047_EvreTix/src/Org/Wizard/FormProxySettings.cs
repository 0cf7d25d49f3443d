using System;
using System.Windows.Forms;
using ZvitClientInterface;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinEditors;
using EvreTix.Properties;
using ZvitInterface;

namespace EvreTix.Org.Wizard
{
    using Utils = ZvitClientInterface.Utils;
    /// <summary>
    /// Summary description for FormProxySettings.
    /// </summary>
    public class FormProxySettings : FormZBase
    {
        #region regular expression for validation 

        private const string VALIDIPADDRESSREGEX =
            "^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$";

        /// <summary>
        /// Matches dot-separated labels of letters, digits and inner hyphens, such as
        /// proxy-1.local. A colon, a slash or a label that starts or ends with a hyphen fails, so
        /// the host text must carry no port or path.
        /// </summary>
        private const string VALIDHOSTNAMEREGEX =
            @"^(([a-zA-Z0-9]|[a-zA-Z0-9][a-zA-Z0-9\-]*[a-zA-Z0-9])\.)*([A-Za-z0-9]|[A-Za-z0-9][A-Za-z0-9\-]*[A-Za-z0-9])$";
        #endregion

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private DevExpress.XtraEditors.SimpleButton uBtCheckProxyConnection;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unEdProxyPort;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utEdProxyUrl;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utEdProxyPwd;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utEdProxyLogin;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEdAuthorization;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteDomain;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSplitLogin;
        private System.Windows.Forms.RadioButton rbUseUserProxySettings;
        private System.Windows.Forms.RadioButton rbUseSystemProxy;
        private System.Windows.Forms.RadioButton rbNotUseProxy;

        #region control variables
        /// <summary>
        /// Maps the radio buttons to the stored mode: 0 = no proxy, 1 = system proxy, 2 = user
        /// settings. The getter returns 2 when neither of the first two radios is checked. The
        /// setter ignores values outside 0..2 and leaves the radios as they are.
        /// </summary>
        private int ProxyVar
        {
            get
            {
                if (rbNotUseProxy.Checked) return 0;
                if (rbUseSystemProxy.Checked) return 1;
                return 2;
            }
            set
            {
                switch (value)
                {
                    case 0:
                        rbNotUseProxy.Checked = true;
                        break;
                    case 1:
                        rbUseSystemProxy.Checked = true;
                        break;
                    case 2:
                        rbUseUserProxySettings.Checked = true;
                        break;
                }
            }
        }
        #endregion

        #region Create and Destroy

        /// <summary>
        /// Fills the controls from settings. Handlers fire while this runs, so the explicit handler
        /// calls at the end recompute the enabling once every field holds its final value.
        /// </summary>
        private FormProxySettings(UserProxyDesc settings)
        {
            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.ObjectModel)
            {
                Common.UI.CustomControls.SetButtonsStyle(uBtCheckProxyConnection, btCancel);
            }

            // divide URL to url and port
            if (settings.Url != null)
            {
                int ind = settings.Url.LastIndexOf(':');
                if (ind >= 0 && ind + 1 < settings.Url.Length)
                {
                    ushort port;

                    if (ushort.TryParse(settings.Url.Substring(ind + 1).Trim(new char[] { '/' }), out port))
                    {
                        unEdProxyPort.Value = port;
                        utEdProxyUrl.Text = settings.Url.Remove(ind);
                    }
                    else
                    {
                        utEdProxyUrl.Text = settings.Url;
                    }
                }
                else
                {
                    utEdProxyUrl.Text = settings.Url;
                }
            }
            // Checking a radio can raise rbUseUserProxySettings_CheckedChanged through the
            // designer wiring.
            ProxyVar = settings.UseProxyVar;
            utEdProxyLogin.Text = settings.Login;
            utEdProxyPwd.Text = settings.Pass;
            // Authorization starts ticked only when a login or password is stored. The direct
            // handler call applies the enabling even when Checked did not change, so no event
            // fired.
            chkEdAuthorization.Checked = !string.IsNullOrEmpty(settings.Login) || !string.IsNullOrEmpty(settings.Pass);
            chkEdAuthorization_CheckedChanged(null, null);
            btOk.Enabled = IsHostValid();

            uceSplitLogin.Checked = settings.SplitLoginDomainPair;
            uteDomain.Text = settings.Domain;

            // Runs last because chkEdAuthorization_CheckedChanged enables the credential boxes
            // regardless of mode, and SetEnableCtrl narrows that to mode 2.
            rbUseUserProxySettings_CheckedChanged(null, null);

            // Hooked after the password text is assigned, so no TextChanged reaches
            // edPassword_TextChanged and the reveal button stays hidden for a loaded password.
            // With the button hidden, the first edit wipes that password.
            SetPwdFieldEvents(utEdProxyPwd);
            utEdProxyLogin.Leave += utEdProxyLogin_Leave;
            uteDomain.Leave += uteDomain_Leave;
        }

        private void uteDomain_Leave(object sender, EventArgs e)
        {
            IsDomainNameValid(uteDomain.Text, uteDomain);
        }

        /// <summary>
        /// The typed login is replaced only when splitting is on, Utils.GetDomainUserLoginPair
        /// reports success and the extracted domain passes validation. Otherwise both boxes keep
        /// their text.
        /// </summary>
        private void utEdProxyLogin_Leave(object sender, EventArgs e)
        {
            string login = null;
            string dn = string.Empty;
            if (uceSplitLogin.Checked
                && Utils.GetDomainUserLoginPair(utEdProxyLogin.Text, ref login, ref dn) && IsDomainNameValid(dn, uteDomain))
            {
                uteDomain.Text = dn;
                utEdProxyLogin.Text = login;
            }
        }

        /// <summary>
        /// Проверка правельности введенного имени домена
        /// </summary>
        /// <param name="dn">имя домена</param>
        /// <param name="ctrl">ссылка на элемент управления, через который нужно ввести имя домена</param>
        private bool IsDomainNameValid(string dn, Control ctrl)
        {
            // An empty domain counts as valid. On failure the user sees a message and focus moves
            // to ctrl, so callers only need the bool.
            Regex r = new Regex(VALIDHOSTNAMEREGEX);
            if (!r.IsMatch(dn) && !string.IsNullOrEmpty(dn))
            {
                MsgBox.Show("Формат імені домена неправильний", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ctrl.Select();
                return false;
            }
            return true;
        }


        /// <summary>
        /// Writes into settings only on OK, so Cancel leaves the caller's values untouched.
        /// </summary>
        private DialogResult ShowDialog(ref UserProxyDesc settings)
        {
            DialogResult res = ShowDialog();
            if (res == DialogResult.OK)
            {
                settings.UseProxyVar = ProxyVar;
                settings.Url = utEdProxyUrl.Text;
                ushort port = Convert.ToUInt16(unEdProxyPort.Value);
                if (port > 0)
                {
                    settings.Url = settings.Url.Trim(new char[] { '/' }) + ":" + port.ToString();
                }
                if (settings.Url.Trim() != string.Empty && !settings.Url.StartsWith("http://"))
                {
                    settings.Url = "http://" + settings.Url;
                }
                settings.Login = utEdProxyLogin.Text;
                settings.Pass = utEdProxyPwd.Text;
                settings.SplitLoginDomainPair = this.uceSplitLogin.Checked;
                settings.Domain = uteDomain.Text;
            }
            return res;
        }


        /// <summary>
        /// Creates, shows and disposes the form in one call. Settings are passed by ref because
        /// they are updated on OK.
        /// </summary>
        public static DialogResult ShowForm(ref UserProxyDesc settings)
        {
            using (FormProxySettings frm = new FormProxySettings(settings))
            {
                return frm.ShowDialog(ref settings);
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

        #endregion

        #region events handling
        private void uBtCheckProxyConnection_Click(object sender, EventArgs e)
        {
            string url = null
                 ;
            // With an empty host, url stays null. Uri.TryCreate then fails and the user gets the
            // bad-address message. A null port value falls back to the editor's NullText.
            if (!string.IsNullOrEmpty(utEdProxyUrl.Text))
            {
                url = (utEdProxyUrl.Text.StartsWith("http://") ? string.Empty : "http://") +
                      utEdProxyUrl.Text + @":" + (unEdProxyPort.Value == null ? unEdProxyPort.NullText : unEdProxyPort.Value.ToString());
            }
            string login = utEdProxyLogin.Text;
            string pass = utEdProxyPwd.Text;

            Uri pu;
            if (!Uri.TryCreate(url, UriKind.Absolute, out pu))
            {
                MsgBox.Show("Неправильна адреса проксі сервера", MessageBoxIcon.Hand);
                return;
            }

              System.Threading.Thread.Sleep(4000);
            string message;

            MsgBox msg = new MsgBox();
            // The check uses the live control values, not saved settings, so it tests exactly what
            // OK would store. On failure the returned message is appended to the error text.
            if (!ObjHelper.GetBlockedResource.CheckProxyConnection(ProxyVar, url, login, pass,
                uteDomain.Text, this.uceSplitLogin.Checked, out message))
            {
                msg.SafeShow("При перевірці з'єднання виникла помилка:\r\n" + message, Client.Globals.PrgName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }
            msg.SafeShow("Перевірка з'єднання пройшла успішно", Client.Globals.PrgName, 
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }


        private void chkEdAuthorization_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking clears the login and password, but the domain text is kept.
            utEdProxyPwd.Enabled = uteDomain.Enabled = utEdProxyLogin.Enabled = chkEdAuthorization.Checked;
            if (!chkEdAuthorization.Checked)
            {
                utEdProxyLogin.Text = utEdProxyPwd.Text = string.Empty; 
            }
        }
        private void utEdProxyUrl_TextChanged(object sender, EventArgs e)
        {
            // The radio state drives which controls are enabled, and OK stays disabled until the
            // host and port are valid.
            SetEnableCtrl(ProxyVar == 2);
            btOk.Enabled = IsHostValid();
        }

        private void SetEnableCtrl(bool enable)
        {
            // The connection check button follows host validity. The credential boxes need mode 2
            // and a ticked authorization box.
            uBtCheckProxyConnection.Enabled = IsHostValid();
            unEdProxyPort.Enabled = chkEdAuthorization.Enabled = enable;
            utEdProxyPwd.Enabled = utEdProxyLogin.Enabled =
                uteDomain.Enabled = chkEdAuthorization.Enabled && chkEdAuthorization.Checked && enable;
        }

        private bool IsHostValid()
        {
            // Only mode 2 needs a host. The none and system modes are always valid.
            if (ProxyVar == 2)
            {
                var url = utEdProxyUrl.Text;
                var startStr = "http://";
                url = url.Replace(startStr, string.Empty);
                // Convert.ToInt32 turns a null port into 0, which fails here just like an explicit
                // 0.
                if (!string.IsNullOrEmpty(url) && Convert.ToInt32(unEdProxyPort.Value) > 0)
                {
                    if (Regex.IsMatch(url, VALIDHOSTNAMEREGEX) || Regex.IsMatch(url, VALIDIPADDRESSREGEX))
                        return true;
                }
                return false;
            }
            return true;
        }

        private void rbUseUserProxySettings_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all three radios. Each change may raise it for both the old and the new
            // radio, and it recomputes the whole state each time, so repeats are harmless.
            utEdProxyUrl.Enabled = unEdProxyPort.Enabled =
                ProxyVar == 2;
            btOk.Enabled = IsHostValid();
            SetEnableCtrl(ProxyVar == 2);
        }

        /* work with password fields */
        private void SetPwdFieldEvents(UltraTextEditor uTEControl)
        {
            // ButtonsRight[0] is the reveal button added in InitializeComponent. Its visibility
            // doubles as a flag for whether the current text was typed in this session.
            uTEControl.ButtonsRight[0].Visible = false;
            uTEControl.TextChanged += edPassword_TextChanged;
            uTEControl.KeyDown += edPassword_KeyDown;
            uTEControl.KeyPress += edPassword_KeyPress;
            // An empty menu replaces the default one, so right-click copy and paste are
            // unavailable.
            uTEControl.ContextMenu = new ContextMenu();
        }

        private void edPassword_KeyDown(object sender, KeyEventArgs e)
        {
            #region separate functions
            var control = (UltraTextEditor)sender;
            // Only paste (Ctrl+V or Shift+Insert), Backspace and Space start editing here. Other
            // keys are marked handled, and printable characters are left to edPassword_KeyPress.
            if (e.KeyCode == (Keys.V) && e.Control || (e.KeyCode == (Keys.Insert) && e.Shift) ||
                e.KeyCode == Keys.Back || e.KeyCode == Keys.Space)
            {
                if (e.KeyCode == (Keys.V) && e.Control || e.KeyCode == (Keys.Insert) && e.Shift)
                {
                    // A paste with no text on the clipboard is swallowed so it cannot clear the
                    // hidden password.
                    if (!Clipboard.ContainsText())
                    {
                        e.Handled = true;
                        return;
                    }
                }
                // A still-hidden loaded password is discarded instead of being edited.
                if (!control.ButtonsRight[0].Visible)
                    control.Text = string.Empty;
                // Both guards unhook after the first accepted key, so later keys behave normally
                // in the box.
                control.KeyPress -= edPassword_KeyPress;
                control.KeyDown -= edPassword_KeyDown;
                control.SelectionStart = control.Text.Length;
                control.SelectionLength = 0;

            }
            else e.Handled = true;
            #endregion
        }


        private void edPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region separate functions
            var control = (UltraTextEditor) sender;

            char charr = e.KeyChar;

            // Letters, digits, symbols and punctuation start a fresh password the same way KeyDown
            // does. Control characters are swallowed.
            if (char.IsSymbol(charr) || char.IsLetterOrDigit(charr) || char.IsPunctuation(charr))
            {
                if (!control.ButtonsRight[0].Visible)
                    control.Text = string.Empty;
                control.KeyPress -= edPassword_KeyPress;
                control.KeyDown -= edPassword_KeyDown;
                control.SelectionStart = control.Text.Length;
                control.SelectionLength = 0;
            }
            else e.Handled = true;
            #endregion
        }

        private void edPassword_TextChanged(object sender, EventArgs e)
        {
            // The reveal button appears once the box has text, which also ends the
            // clear-on-first-edit behaviour.
            utEdProxyPwd.ButtonsRight[0].Visible = utEdProxyPwd.Text.Length > 0;
        }

        private void utEdProxyPwd_MouseUp(object sender, MouseEventArgs e)
        {
            utEdProxyPwd.PasswordChar = '*';
        }

        private void utEdProxyPwd_MouseDown(object sender, MouseEventArgs e)
        {
            // A press inside the reveal button's width from the right edge unmasks the text.
            // MouseUp masks it again.
            if (utEdProxyPwd.Width - e.X < utEdProxyPwd.ButtonsRight[0].WidthResolved)
            {
                utEdProxyPwd.PasswordChar = (char) 0;
            }
        }
        private void FormProxySettings_Activated(object sender, EventArgs e)
        {
            // Re-masks the password whenever the form is reactivated, in case the mouse was
            // released elsewhere.
            utEdProxyPwd_MouseUp(null, null);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls and wires their handlers. The port editor takes up to five digits
        /// with a maximum of 65535 and a default of 3128. The password box gets the reveal button
        /// that other methods index as ButtonsRight[0]. The OK and Cancel buttons set DialogResult,
        /// which closes the modal form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProxySettings));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uceSplitLogin = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uteDomain = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkEdAuthorization = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uBtCheckProxyConnection = new DevExpress.XtraEditors.SimpleButton();
            this.unEdProxyPort = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.utEdProxyUrl = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.utEdProxyPwd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.utEdProxyLogin = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.rbUseUserProxySettings = new System.Windows.Forms.RadioButton();
            this.rbUseSystemProxy = new System.Windows.Forms.RadioButton();
            this.rbNotUseProxy = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceSplitLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEdAuthorization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unEdProxyPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utEdProxyUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utEdProxyPwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utEdProxyLogin)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.uceSplitLogin);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox3.Controls.Add(this.uteDomain);
            this.ultraGroupBox3.Controls.Add(this.chkEdAuthorization);
            this.ultraGroupBox3.Controls.Add(this.uBtCheckProxyConnection);
            this.ultraGroupBox3.Controls.Add(this.unEdProxyPort);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel21);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel20);
            this.ultraGroupBox3.Controls.Add(this.utEdProxyUrl);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel19);
            this.ultraGroupBox3.Controls.Add(this.utEdProxyPwd);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel18);
            this.ultraGroupBox3.Controls.Add(this.utEdProxyLogin);
            resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            // 
            // uceSplitLogin
            // 
            resources.ApplyResources(this.uceSplitLogin, "uceSplitLogin");
            this.uceSplitLogin.Name = "uceSplitLogin";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // uteDomain
            // 
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            this.uteDomain.Appearance = appearance1;
            this.uteDomain.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.uteDomain, "uteDomain");
            this.uteDomain.Name = "uteDomain";
            // 
            // chkEdAuthorization
            // 
            resources.ApplyResources(this.chkEdAuthorization, "chkEdAuthorization");
            this.chkEdAuthorization.Name = "chkEdAuthorization";
            this.chkEdAuthorization.CheckedChanged += new System.EventHandler(this.chkEdAuthorization_CheckedChanged);
            // 
            // uBtCheckProxyConnection
            // 
            this.uBtCheckProxyConnection.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("uBtCheckProxyConnection.Appearance.Font")));
            this.uBtCheckProxyConnection.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.uBtCheckProxyConnection, "uBtCheckProxyConnection");
            this.uBtCheckProxyConnection.Name = "uBtCheckProxyConnection";
            this.uBtCheckProxyConnection.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.uBtCheckProxyConnection.Click += new System.EventHandler(this.uBtCheckProxyConnection_Click);
            // 
            // unEdProxyPort
            // 
            appearance2.BackColor = System.Drawing.Color.Cornsilk;
            this.unEdProxyPort.Appearance = appearance2;
            this.unEdProxyPort.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.unEdProxyPort, "unEdProxyPort");
            this.unEdProxyPort.MaskInput = "nnnnn";
            this.unEdProxyPort.MaxValue = 65535;
            this.unEdProxyPort.Name = "unEdProxyPort";
            this.unEdProxyPort.PromptChar = ' ';
            this.unEdProxyPort.Value = 3128;
            // 
            // ultraLabel21
            // 
            resources.ApplyResources(this.ultraLabel21, "ultraLabel21");
            this.ultraLabel21.Name = "ultraLabel21";
            // 
            // ultraLabel20
            // 
            resources.ApplyResources(this.ultraLabel20, "ultraLabel20");
            this.ultraLabel20.Name = "ultraLabel20";
            // 
            // utEdProxyUrl
            // 
            appearance3.BackColor = System.Drawing.Color.Cornsilk;
            this.utEdProxyUrl.Appearance = appearance3;
            this.utEdProxyUrl.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.utEdProxyUrl, "utEdProxyUrl");
            this.utEdProxyUrl.Name = "utEdProxyUrl";
            this.utEdProxyUrl.TextChanged += new System.EventHandler(this.utEdProxyUrl_TextChanged);
            // 
            // ultraLabel19
            // 
            resources.ApplyResources(this.ultraLabel19, "ultraLabel19");
            this.ultraLabel19.Name = "ultraLabel19";
            // 
            // utEdProxyPwd
            // 
            appearance4.BackColor = System.Drawing.Color.Cornsilk;
            this.utEdProxyPwd.Appearance = appearance4;
            this.utEdProxyPwd.BackColor = System.Drawing.Color.Cornsilk;
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BorderColor = System.Drawing.Color.Transparent;
            appearance5.Image = Resources.ShowPass;
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance5.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            editorButton1.Appearance = appearance5;
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            editorButton1.Width = 23;
            this.utEdProxyPwd.ButtonsRight.Add(editorButton1);
            resources.ApplyResources(this.utEdProxyPwd, "utEdProxyPwd");
            this.utEdProxyPwd.Name = "utEdProxyPwd";
            this.utEdProxyPwd.PasswordChar = '*';
            this.utEdProxyPwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.utEdProxyPwd_MouseDown);
            this.utEdProxyPwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.utEdProxyPwd_MouseUp);
            // 
            // ultraLabel18
            // 
            resources.ApplyResources(this.ultraLabel18, "ultraLabel18");
            this.ultraLabel18.Name = "ultraLabel18";
            // 
            // utEdProxyLogin
            // 
            appearance6.BackColor = System.Drawing.Color.Cornsilk;
            this.utEdProxyLogin.Appearance = appearance6;
            this.utEdProxyLogin.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.utEdProxyLogin, "utEdProxyLogin");
            this.utEdProxyLogin.Name = "utEdProxyLogin";
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btCancel.Appearance.Font")));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // btOk
            // 
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btOk.Appearance.Font")));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Name = "btOk";
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // rbUseUserProxySettings
            // 
            resources.ApplyResources(this.rbUseUserProxySettings, "rbUseUserProxySettings");
            this.rbUseUserProxySettings.Name = "rbUseUserProxySettings";
            this.rbUseUserProxySettings.TabStop = true;
            this.rbUseUserProxySettings.UseVisualStyleBackColor = true;
            this.rbUseUserProxySettings.CheckedChanged += new System.EventHandler(this.rbUseUserProxySettings_CheckedChanged);
            // 
            // rbUseSystemProxy
            // 
            resources.ApplyResources(this.rbUseSystemProxy, "rbUseSystemProxy");
            this.rbUseSystemProxy.Name = "rbUseSystemProxy";
            this.rbUseSystemProxy.TabStop = true;
            this.rbUseSystemProxy.UseVisualStyleBackColor = true;
            this.rbUseSystemProxy.CheckedChanged += new System.EventHandler(this.rbUseUserProxySettings_CheckedChanged);
            // 
            // rbNotUseProxy
            // 
            resources.ApplyResources(this.rbNotUseProxy, "rbNotUseProxy");
            this.rbNotUseProxy.Name = "rbNotUseProxy";
            this.rbNotUseProxy.TabStop = true;
            this.rbNotUseProxy.UseVisualStyleBackColor = true;
            this.rbNotUseProxy.CheckedChanged += new System.EventHandler(this.rbUseUserProxySettings_CheckedChanged);
            // 
            // FormProxySettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbUseUserProxySettings);
            this.Controls.Add(this.rbUseSystemProxy);
            this.Controls.Add(this.rbNotUseProxy);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.ultraGroupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProxySettings";
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.FormProxySettings_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceSplitLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEdAuthorization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unEdProxyPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utEdProxyUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utEdProxyPwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utEdProxyLogin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
