/*
 * Shows a modal dialog where the user picks one of three proxy modes (none, system settings,
 * manual) and, for manual mode, enters host, port, login, password and domain. The values go back
 * into the passed UserProxyDesc only when the dialog closes with OK. ShowForm builds the form,
 * whose private constructor loads the settings into the controls, then runs the dialog and
 * disposes the form. The mode option enables the settings group box only for manual mode, and
 * CheckProxyEnabled reruns on mode change, on leaving the host or port field and on first show. A
 * test button passes the current values to Globals.UserManager.CheckProxyConnection and shows its
 * error text.
 */
using System;
using System.Drawing;
using System.Net.Security;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitInterface;
using Infragistics.Win;
using System.ComponentModel;
using Common.UI;

namespace ZvitServerMonitor
{
    public class FormProxySettings : FormZBase// Form
    {
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraGroupBox ugbSettings;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton uBtCheckProxyConnection;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utEdProxyPwd;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utEdProxyLogin;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utEdProxyUrl;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unEdProxyPort;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucesplitLogin;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteDomainName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        /// <summary>
        /// Mirrors UserProxyDesc.SharedAdminParams; only user ID 0 can change it.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEdSetAllUser;
        /// <summary>
        /// Holds a short of 0, 1 or 2; manual mode is 2.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosProxyUsage;

        private FormProxySettings(UserProxyDesc settings)
        {
            InitializeComponent();
            
            // Unless the INTEROPMODE config value is "1C", the test and cancel buttons get the
            // shared button style.
            if ( Program.GetConfigParamAttributes("INTEROPMODE") != "1C") {
                 Common.UI.CustomControls.SetButtonsStyle(uBtCheckProxyConnection, btCancel);
            }

            chkEdSetAllUser.Checked = settings.SharedAdminParams;
            // Users other than ID 0 see the shared flag read-only, and when it is set their
            // connection fields are locked as well.
            if (Globals.UserID == 0) { // адмін
                chkEdSetAllUser.Enabled = true;
            } else {
                chkEdSetAllUser.Enabled = false;
                if (chkEdSetAllUser.Checked) {
                    unEdProxyPort.Enabled = utEdProxyUrl.Enabled = utEdProxyPwd.Enabled = utEdProxyLogin.Enabled = ucesplitLogin.Enabled = uteDomainName.Enabled = false;
                }
            }

            if (settings.Url != null)
            {
                Uri uri;

                // Adds a scheme so Uri can split host and port, e.g. "proxy.local:8080" gives host
                // "proxy.local" and port 8080, while a bare "proxy.local" gives port 80; if
                // parsing fails the designer default port 3128 stays and the host stays empty.
                if (Uri.TryCreate(settings.Url.StartsWith("http://") ? settings.Url : "http://" + settings.Url, UriKind.Absolute, out uri))
                {
                    utEdProxyUrl.Text = uri.Host;
                    unEdProxyPort.Value = uri.Port;
                }
            }

            uosProxyUsage.Value = settings.UseProxyVar;

            utEdProxyLogin.Text = settings.Login;
            utEdProxyPwd.Text = settings.Pass;

            ucesplitLogin.Checked = settings.SplitLoginDomainPair;
            uteDomainName.Text = settings.Domain;

            // Runs the mode handler by hand so the group box and test button match the loaded mode
            // before the form is shown.
            uosProxyUsage_ValueChanged(null, null);
            // Hooked after the password text is set, so loading a stored password does not make
            // the reveal button visible.
            SetPwdFieldEvents(utEdProxyPwd);

            utEdProxyLogin.Leave += utEdProxyLogin_Leave;
            uteDomainName.Leave += uteDomainName_Leave;
        }

        private void uteDomainName_Leave(object sender, EventArgs e)
        {
            IsDomainNameValid(uteDomainName.Text, uteDomainName);
        }

        private void utEdProxyLogin_Leave(object sender, EventArgs e)
        {
            String login, domain;

            // The split happens only when the box is checked, the login yields a pair and the
            // domain part passes validation; otherwise the login text is left as typed.
            if (ucesplitLogin.Checked && ZUserCredentials.GetDomainUserLoginPair(utEdProxyLogin.Text, out login, out domain) && IsDomainNameValid(domain, utEdProxyLogin))
            {
                utEdProxyLogin.Text = login;
                uteDomainName.Text = domain;
            }
        }

        private bool IsDomainNameValid(string dn, Control c)
        {
            // Accepts dot-separated labels of letters, digits and inner hyphens, e.g. "corp.local"
            // passes while "-corp" or "corp_x" fails.
            var match = new Regex(@"^(([a-zA-Z0-9]|[a-zA-Z0-9][a-zA-Z0-9\-]*[a-zA-Z0-9])\.)*([A-Za-z0-9]|[A-Za-z0-9][A-Za-z0-9\-]*[A-Za-z0-9])$");

            // An empty domain counts as valid even though the pattern needs at least one
            // character.
            if (!match.IsMatch(dn) && !String.IsNullOrEmpty(dn))
            {
                ZvitMonitorHelper.ShowMsg(this, "Формат імені домена неправильний", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                // Returns focus to the field whose text failed, which for a split login is the
                // login editor.
                c.Select();

                return false;
            }

            return true;
        }

        public FormProxySettings()
        {
            InitializeComponent();
        }

        private DialogResult ShowDialog(UserProxyDesc settings)
        {
            // On Cancel or close the passed settings are left untouched.
            DialogResult result = base.ShowDialog();
            if (result == DialogResult.OK) {
                settings.UseProxyVar = Convert.ToInt16(uosProxyUsage.Value);

                // Port 0 stores the host alone, e.g. host "proxy.local" with port 3128 gives
                // "proxy.local:3128", with port 0 just "proxy.local".
                var port = Convert.ToUInt16(unEdProxyPort.Value);
                if (port > 0) {
                    settings.Url = utEdProxyUrl.Text + ":" + port;
                } else {
                    settings.Url = utEdProxyUrl.Text;
                }

                settings.Login = utEdProxyLogin.Text;
                settings.Pass = utEdProxyPwd.Text;

                settings.SplitLoginDomainPair = ucesplitLogin.Checked;
                settings.Domain = uteDomainName.Text;

                settings.SharedAdminParams = chkEdSetAllUser.Checked;
            }

            return result;
        }

        public static DialogResult ShowForm(UserProxyDesc settings)
        {
            using (var form = new FormProxySettings(settings))
                return form.ShowDialog(settings);
        }

        private void CheckProxyEnabled()
        {
            // Only manual mode needs a non-blank host and a non-zero port; modes 0 and 1 always
            // leave the test button enabled.
            if (ProxyUseVar == 2)
            {
                if (utEdProxyUrl.Text.Trim() == String.Empty || Convert.ToInt32(unEdProxyPort.Value) == 0)
                {
                    uBtCheckProxyConnection.Enabled = false;
                    return;
                }
            }

            uBtCheckProxyConnection.Enabled = true;
        }

        private Int32 ProxyUseVar
        {
            get  { return Convert.ToInt16(uosProxyUsage.Value); }
        }

        private void uBtCheckProxyConnection_Click(object sender, EventArgs e)
        {
            string addr = null;

            if (!String.IsNullOrEmpty(utEdProxyUrl.Text))
            {
                // An empty port value falls back to the editor's NullText, so the URI may fail to
                // parse below.
                addr = "http://" + utEdProxyUrl.Text + ":" + (unEdProxyPort.Value == null ? unEdProxyPort.NullText : unEdProxyPort.Value.ToString());
            }

            var login = utEdProxyLogin.Text;
            var pwd = utEdProxyPwd.Text;

            Uri proxyUri;

            // Only manual mode checks the address; an empty host leaves addr null, which fails
            // TryCreate and shows the error, while modes 0 and 1 pass addr through as built.
            if (ProxyUseVar > 1 && !Uri.TryCreate(addr, UriKind.Absolute, out proxyUri)) {
                ZvitMonitorHelper.ShowMsg(this, "Неправильна адреса проксі сервера", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            String errDesc;
            // Waits four seconds on the calling thread before the check starts.
            Thread.Sleep(4000);
            if (!Globals.UserManager.CheckProxyConnection(ProxyUseVar, addr, login, pwd, uteDomainName.Text, ucesplitLogin.Checked, out errDesc))
            {
                ZvitMonitorHelper.ShowMsg(this, "При перевірці з'єднання виникла помилка:\r\n" + errDesc, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            ZvitMonitorHelper.ShowMsg(this, "Перевірка з'єднання пройшла успішно.", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void utEdProxyUrl_Leave(object sender, EventArgs e)
        {
            CheckProxyEnabled();
        }

        private void unEdProxyPort_Leave(object sender, EventArgs e)
        {
            CheckProxyEnabled();
        }

        private void FormProxySettings_Shown(object sender, EventArgs e)
        {
            CheckProxyEnabled();
        }

        private void uosProxyUsage_ValueChanged(object sender, EventArgs e)
        {
            ugbSettings.Enabled = Convert.ToInt16(uosProxyUsage.Value) == 2;
            CheckProxyEnabled();
        }

        private void SetPwdFieldEvents(UltraTextEditor uTEControl)
        {
            // The reveal button starts hidden and edPassword_TextChanged shows it only once the
            // text changes, so a loaded password cannot be shown in plain text.
            uTEControl.ButtonsRight[0].Visible = false;

            uTEControl.TextChanged += edPassword_TextChanged;
            uTEControl.KeyDown += edPassword_KeyDown;
            uTEControl.KeyPress += edPassword_KeyPress;
            // An empty context menu replaces the editor's default one.
            uTEControl.ContextMenu = new ContextMenu();
        }

        private void edPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            var c = (UltraTextEditor) sender;

            if (char.IsSymbol(e.KeyChar) || char.IsLetterOrDigit(e.KeyChar) || char.IsPunctuation(e.KeyChar))
            {
                // While the reveal button is hidden, the text is still the loaded password, so the
                // first printable key clears it and the user replaces rather than edits it.
                if (!c.ButtonsRight[0].Visible)
                    c.Text = string.Empty;

                // Both key handlers detach after the first accepted edit, so later typing behaves
                // normally.
                c.KeyPress -= edPassword_KeyPress;
                c.KeyDown -= edPassword_KeyDown;

                c.SelectionStart = c.Text.Length;
                c.SelectionLength = 0;
            }
            else e.Handled = true;
        }

        private void edPassword_KeyDown(object sender, KeyEventArgs e)
        {
            var c = (UltraTextEditor) sender;

            // обробка copy-paste пароля
            if (e.KeyCode == Keys.V && e.Control || e.KeyCode == Keys.Insert && e.Shift ||
                e.KeyCode == Keys.Back || e.KeyCode == Keys.Space)
            {
                // A paste with no text on the clipboard is swallowed and leaves the stored
                // password in place.
                if (e.KeyCode == Keys.V && e.Control || e.KeyCode == Keys.Insert && e.Shift)
                {
                    if (!Clipboard.ContainsText())
                    {
                        e.Handled = true;
                        return;
                    }
                }

                // Paste, Backspace and Space also clear a loaded password before acting; other
                // keys are marked handled here.
                if (!c.ButtonsRight[0].Visible)
                    c.Text = string.Empty;

                c.KeyPress -= edPassword_KeyPress;
                c.KeyDown -= edPassword_KeyDown;

                c.SelectionStart = c.Text.Length;
                c.SelectionLength = 0;
            }
            else e.Handled = true;
        }

        private void edPassword_TextChanged(object sender, EventArgs e)
        {
            utEdProxyPwd.ButtonsRight[0].Visible = utEdProxyPwd.Text.Length > 0;
        }

        private void utEdProxyPwd_MouseUp(object sender, MouseEventArgs e)
        {
            utEdProxyPwd.PasswordChar = '*';
        }

        private void utEdProxyPwd_MouseDown(object sender, MouseEventArgs e)
        {
            // Unmasks while the mouse is held within the button's width of the right edge, e.g.
            // width 387 and button width 20 unmask for X above 367; MouseUp masks again.
            if (utEdProxyPwd.Width - e.X < utEdProxyPwd.ButtonsRight[0].WidthResolved) utEdProxyPwd.PasswordChar = '\0';
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The option values 0, 1 and 2 are short, matching what ProxyUseVar converts; the port
        /// editor allows 0 to 65535 and starts at 3128; btOk and btCancel close the dialog through
        /// their DialogResult values.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.ugbSettings = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucesplitLogin = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uteDomainName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.unEdProxyPort = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.utEdProxyPwd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utEdProxyLogin = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utEdProxyUrl = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uBtCheckProxyConnection = new DevExpress.XtraEditors.SimpleButton();
            this.chkEdSetAllUser = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uosProxyUsage = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this.ugbSettings)).BeginInit();
            this.ugbSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucesplitLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDomainName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unEdProxyPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utEdProxyPwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utEdProxyLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utEdProxyUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEdSetAllUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosProxyUsage)).BeginInit();
            this.SuspendLayout();
            // 
            // ugbSettings
            // 
            this.ugbSettings.Controls.Add(this.ucesplitLogin);
            this.ugbSettings.Controls.Add(this.uteDomainName);
            this.ugbSettings.Controls.Add(this.ultraLabel5);
            this.ugbSettings.Controls.Add(this.unEdProxyPort);
            this.ugbSettings.Controls.Add(this.ultraLabel4);
            this.ugbSettings.Controls.Add(this.utEdProxyPwd);
            this.ugbSettings.Controls.Add(this.utEdProxyLogin);
            this.ugbSettings.Controls.Add(this.utEdProxyUrl);
            this.ugbSettings.Controls.Add(this.ultraLabel3);
            this.ugbSettings.Controls.Add(this.ultraLabel2);
            this.ugbSettings.Controls.Add(this.ultraLabel1);
            this.ugbSettings.Location = new System.Drawing.Point(12, 119);
            this.ugbSettings.Name = "ugbSettings";
            this.ugbSettings.Size = new System.Drawing.Size(491, 197);
            this.ugbSettings.TabIndex = 0;
            this.ugbSettings.Text = "Параметри підключення до проксі-сервера";
            // 
            // ucesplitLogin
            // 
            this.ucesplitLogin.AutoSize = true;
            this.ucesplitLogin.Location = new System.Drawing.Point(87, 52);
            this.ucesplitLogin.Name = "ucesplitLogin";
            this.ucesplitLogin.Size = new System.Drawing.Size(192, 17);
            this.ucesplitLogin.TabIndex = 4;
            this.ucesplitLogin.Text = "Розділяти логін на (домен/логін)";
            // 
            // uteDomainName
            // 
            this.uteDomainName.Location = new System.Drawing.Point(87, 159);
            this.uteDomainName.Name = "uteDomainName";
            this.uteDomainName.Size = new System.Drawing.Size(387, 21);
            this.uteDomainName.TabIndex = 7;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(7, 165);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(43, 14);
            this.ultraLabel5.TabIndex = 9;
            this.ultraLabel5.Text = "Домен:";
            // 
            // btCancel
            // 
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(430, 346);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 13;
            this.btCancel.Text = "Скасувати";
            // 
            // unEdProxyPort
            // 
            this.unEdProxyPort.Location = new System.Drawing.Point(418, 21);
            this.unEdProxyPort.MaskInput = "nnnnn";
            this.unEdProxyPort.MaxValue = 65535;
            this.unEdProxyPort.MinValue = 0;
            this.unEdProxyPort.Name = "unEdProxyPort";
            this.unEdProxyPort.PromptChar = ' ';
            this.unEdProxyPort.Size = new System.Drawing.Size(56, 21);
            this.unEdProxyPort.TabIndex = 3;
            this.unEdProxyPort.Value = 3128;
            this.unEdProxyPort.Leave += new System.EventHandler(this.unEdProxyPort_Leave);
            // 
            // btOk
            // 
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(334, 346);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 12;
            this.btOk.Text = "ОК";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(364, 23);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(33, 14);
            this.ultraLabel4.TabIndex = 7;
            this.ultraLabel4.Text = "Порт:";
            // 
            // utEdProxyPwd
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            appearance1.Image = ZvitServerMonitor.Properties.Resources.ShowPass;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance1.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            editorButton1.Appearance = appearance1;
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.utEdProxyPwd.ButtonsRight.Add(editorButton1);
            this.utEdProxyPwd.Location = new System.Drawing.Point(87, 119);
            this.utEdProxyPwd.Name = "utEdProxyPwd";
            this.utEdProxyPwd.PasswordChar = '*';
            this.utEdProxyPwd.Size = new System.Drawing.Size(387, 21);
            this.utEdProxyPwd.TabIndex = 6;
            this.utEdProxyPwd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.utEdProxyPwd_MouseDown);
            this.utEdProxyPwd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.utEdProxyPwd_MouseUp);
            // 
            // utEdProxyLogin
            // 
            this.utEdProxyLogin.Location = new System.Drawing.Point(87, 82);
            this.utEdProxyLogin.Name = "utEdProxyLogin";
            this.utEdProxyLogin.Size = new System.Drawing.Size(387, 21);
            this.utEdProxyLogin.TabIndex = 5;
            // 
            // utEdProxyUrl
            // 
            this.utEdProxyUrl.Location = new System.Drawing.Point(87, 19);
            this.utEdProxyUrl.Name = "utEdProxyUrl";
            this.utEdProxyUrl.Size = new System.Drawing.Size(252, 21);
            this.utEdProxyUrl.TabIndex = 2;
            this.utEdProxyUrl.Leave += new System.EventHandler(this.utEdProxyUrl_Leave);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(7, 125);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(47, 14);
            this.ultraLabel3.TabIndex = 3;
            this.ultraLabel3.Text = "Пароль:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(7, 88);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(35, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Логін:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(7, 25);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(46, 14);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Адреса:";
            // 
            // uBtCheckProxyConnection
            // 
            this.uBtCheckProxyConnection.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.uBtCheckProxyConnection.Appearance.Options.UseFont = true;
            this.uBtCheckProxyConnection.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.uBtCheckProxyConnection.Location = new System.Drawing.Point(12, 344);
            this.uBtCheckProxyConnection.Name = "uBtCheckProxyConnection";
            this.uBtCheckProxyConnection.Size = new System.Drawing.Size(192, 25);
            this.uBtCheckProxyConnection.TabIndex = 11;
            this.uBtCheckProxyConnection.Text = "Перевірити з'єднання";
            this.uBtCheckProxyConnection.Click += new System.EventHandler(this.uBtCheckProxyConnection_Click);
            // 
            // chkEdSetAllUser
            // 
            this.chkEdSetAllUser.Location = new System.Drawing.Point(12, 4);
            this.chkEdSetAllUser.Name = "chkEdSetAllUser";
            this.chkEdSetAllUser.Size = new System.Drawing.Size(320, 29);
            this.chkEdSetAllUser.TabIndex = 1;
            this.chkEdSetAllUser.Text = "Використовувати налаштування проксі за замовчанням для всіх користувачів";
            // 
            // uosProxyUsage
            // 
            this.uosProxyUsage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uosProxyUsage.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Не використовувати проксі-сервер";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Використовувати системні налаштування проксі-сервера";
            valueListItem3.DataValue = ((short)(2));
            valueListItem3.DisplayText = "Налаштувати проксі вручну";
            this.uosProxyUsage.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.uosProxyUsage.ItemSpacingVertical = 7;
            this.uosProxyUsage.Location = new System.Drawing.Point(12, 39);
            this.uosProxyUsage.Name = "uosProxyUsage";
            this.uosProxyUsage.Size = new System.Drawing.Size(408, 74);
            this.uosProxyUsage.TabIndex = 4;
            this.uosProxyUsage.ValueChanged += new System.EventHandler(this.uosProxyUsage_ValueChanged);
            // 
            // FormProxySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 382);
            this.Controls.Add(this.uosProxyUsage);
            this.Controls.Add(this.chkEdSetAllUser);
            this.Controls.Add(this.ugbSettings);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.uBtCheckProxyConnection);
            this.Controls.Add(this.btOk);
            this.Name = "FormProxySettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Налаштування проксі";
            this.Shown += new System.EventHandler(this.FormProxySettings_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ugbSettings)).EndInit();
            this.ugbSettings.ResumeLayout(false);
            this.ugbSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucesplitLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDomainName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unEdProxyPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utEdProxyPwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utEdProxyLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utEdProxyUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEdSetAllUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosProxyUsage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
