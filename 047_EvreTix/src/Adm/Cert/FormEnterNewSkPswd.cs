/*
 * Dialog that collects an old and a new secret-key password and returns them through OldSKPwd and
 * NewSKPwd after OK. Callers set the public fields before ShowDialog, because Load reads CertCode
 * and the two Show flags while it loads the security parameters and the password expiry date.
 * After that, every text change reruns the complexity hint, the OK-button rule and the
 * reveal-button visibility. The two panel helpers resize the form whenever the hint or reason
 * panel appears or disappears. ShowSkPswdForm is a variant that hides the old-password row and
 * returns only the new password.
 */
#region ** Используемые библиотеки **

using System;
using System.Windows.Forms;

using ZvitClientInterface;
using ZvitInterface;
using Common.UI;
using Infragistics.Win;
using static ZvitInterface.ObjHelper;
using MELVILIA.Config;
using Infragistics.Win.UltraWinEditors;

#endregion


namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// Форма ввода нового пароля секретного ключа.
    /// </summary>
    public partial class FormEnterNewSkPswd : FormZBase
    {
        /// <summary>
        /// Set by the caller before the form is shown; when true, ShowPanelReason shows the
        /// too-simple message ahead of any expiry message.
        /// </summary>
        public bool PwdTooSimple = false;            
        /// <summary>
        /// Passed to GetCert.GetPassDateChange on Load, so it must be assigned before ShowDialog.
        /// </summary>
        public long CertCode = 0;
        /// <summary>
        /// Stays null until Load runs, so text changes that happen earlier hide the hint panel.
        /// </summary>
        private SignSecureParams SecureParam;
        private DateTime? PwdExpireDate; //дата окончания срока действия пароля

        public bool ShowReason = true;
        public bool ShowAttantion = true;

        #region введённые пароли

        private string _OldSKPwd;

        /// <summary>
        /// Filled only by bntOk_Click, so it stays null if the dialog is cancelled.
        /// </summary>
        public string OldSKPwd
        {
            get
            {
                return _OldSKPwd;
            }
        }

        private string _NewSKPwd;

        public string NewSKPwd
        {
            get
            {
                return _NewSKPwd;
            }
        }
        #endregion

        #region ** Конструкторы **

        /// <summary>
        /// Конструктор формы.
        /// </summary>
        public FormEnterNewSkPswd()
        {
            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.PluginMode)
            {                
                Common.UI.CustomControls.SetButtonsStyle(btnCancel);                
            }

            // All three editors are empty at this point, so this hides every reveal button.
            VisibleShowPasswordBtn();
        }

        /// <summary>
        /// Отображает форму для ввода ключа
        /// </summary>
        /// <returns></returns>
        public static string ShowSkPswdForm()
        {
            string NewPwd = string.Empty;

            FormEnterNewSkPswd f = new FormEnterNewSkPswd();

            // The hidden top row holds the old-password editor; the form and its minimum size
            // shrink by that row's height so no gap remains.
            f.uPanelTop.Visible = false;

            f.MinimumSize = new System.Drawing.Size(f.Width, f.Height - f.uPanelTop.Height);
            f.Size = new System.Drawing.Size(f.Width, f.Height - f.uPanelTop.Height);

            // Filling the hidden old-password editor lets the non-empty old-password condition in
            // EnableOkBtn hold. This assignment fires TextChanged before Load, while SecureParam
            // is still null, so the hint panel is hidden and the form shrinks here.
            f.uTEdOldSkPwd.Text = "test";

            f.Text = AdmResource.FindSKCaption1;
            f.ultraLabel1.Text = AdmResource.FindSKCaption2;
            f.ultraLabel2.Text = AdmResource.FindSKCaption3;

            // These must be set before ShowDialog, because Load reads them when it decides which
            // panels to show.
            f.ShowAttantion = false;
            f.ShowReason = false;

            if (f.ShowDialog() == DialogResult.OK)
            {
                // On Cancel, or when the dialog closes any other way, the method returns an empty
                // string.
                NewPwd = f._NewSKPwd;
            }

            return NewPwd;
        }
        #endregion

        private void EnableOkBtn()
        {
            // For example, new and repeat "abc" with old "xyz" enables OK. A new password of "ab"
            // fails the three-character minimum, and a new password equal to the old one fails the
            // last check.
            bool enableOkBtn = CheckNewPwdEquals()
                               && uTEdSkPwd.TextLength >= 3
                               && !System.String.IsNullOrEmpty(uTEdOldSkPwd.Text)
                               && !CheckNewPwdIsSameAsOld();

            bntOk.Enabled = enableOkBtn;
        }

        private bool CheckNewPwdIsSameAsOld()
        {
            // Two empty fields do not count as equal here, so a blank form is not reported as
            // reusing the old password.
            if (!String.IsNullOrEmpty(uTEdOldSkPwd.Text)
                && !String.IsNullOrEmpty(uTEdSkPwd.Text)
                && uTEdOldSkPwd.Text.Equals(uTEdSkPwd.Text))
            {
                return true;
            }
            return false;
        }

        private bool CheckNewPwdEquals()
        {
            // An empty new password returns false even when the repeat field is also empty.
            if (!System.String.IsNullOrEmpty(uTEdSkPwd.Text)
                && uTEdSkPwd.Text.Equals(uTEdRepeatSkPwd.Text))
                return true;
            else
                return false;
        }

        private void uTEdSkPwd_TextChanged(object sender, EventArgs e)
        {
            ShowPanelAttantion();
            EnableOkBtn();
            VisibleShowPasswordBtn();
        }

        private void uTEdRepeatSkPwd_TextChanged(object sender, EventArgs e)
        {
            ShowPanelAttantion();
            EnableOkBtn();
            VisibleShowPasswordBtn();
        }

        private void uTEdOldSkPwd_TextChanged(object sender, EventArgs e)
        {
            ShowPanelAttantion();
            EnableOkBtn();
            VisibleShowPasswordBtn();
        }
        
        private void bntOk_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is OK, so the form closes after this handler has copied
            // both values.
            _OldSKPwd = uTEdOldSkPwd.Text;
            _NewSKPwd = uTEdSkPwd.Text;
        }

        #region ** События **

        private void FormEnterNewSkPswd_Load(object sender, EventArgs e)
        {
            ISignSecure iss = MELVILIAEnvironment.GetObject<ISignSecure>();
            SecureParam = iss.GetParams();

            // The last change date for CertCode goes into the expiry calculation. A null
            // PwdExpireDate later makes ShowPanelReason take its "must be changed" branch.
            DateTime? passDateChange = GetCert.GetPassDateChange(CertCode);
            PwdExpireDate = SecureParam.GetPassExpiredDate(passDateChange);

            ShowPanelAttantion();
            ShowPanelReason();
        }
       
        private void ShowPanelAttantion() //подсказка о сложности пароли слева внизу формы
        {
            // If ShowAttantion is off, the bold warning label is hidden as well. In the other
            // cases the label stays and only the hint panel is hidden.
            if ((!ShowAttantion) || (SecureParam == null) || (!SecureParam.IsSecureSign))
            {
                if (!ShowAttantion)
                    ultraLabel3.Visible = false;
                MakeVisiblePnlAttantion(false);
                return;
            }

            string newPwd = uTEdSkPwd.Text;
            string uLblAttantionText = string.Empty;

            // The checks run in order: reuse of the old password comes first, then the full
            // password check, then the specific length and complexity problems.
            if (CheckNewPwdIsSameAsOld())
                uLblAttantionText = Properties.Resources.SecureSignNewPwdMustBeDiff;
            else if (SecureParam.CheckPassword(newPwd))
            {
                //проверка корректности вводимых паролей
                uTEdRepeatSkPwd.Enabled = true;
                // When the password passes and both entries match, the text stays empty. The panel
                // stays visible with a blank label, because this method never makes it visible
                // again.
                if (!CheckNewPwdEquals())
                    uLblAttantionText = Properties.Resources.SecureSignPwdDiff;
            }
            else
            {
                // The repeat field is locked until the new password meets the requirements.
                uTEdRepeatSkPwd.Enabled = false;

                //проверка длины пароля
                bool isLongEnough = SecureParam.IsLongEnough(newPwd);

                //проверка, что в новом пароле есть все четыре системы(цифры, ANSI-символы, большие и маленькие буквы) 
                bool passIsComplex = SecureParam.IsPassIsComplex(newPwd);

                uLblAttantionText = FormEnterSkPswd.FormMsgAboutPwd(isLongEnough, passIsComplex, SecureParam.MinLength);
            }

            uLblAttantion.Text = uLblAttantionText;
        }

        private void ShowPanelReason()
        {
            if ((!ShowReason) || (SecureParam == null) || (!SecureParam.IsSecureSign))
            {
                MakeVisiblePnlReason(false);
                return;
            }

            // A flagged too-simple password takes priority over the expiry state.
            if (PwdTooSimple)   //пароль не удовлетворяет требам сложности
            {
                uLblReason.Text = Properties.Resources.SecureSignPwdIsTooSimple;
                MakeVisiblePnlReason(true);
                return;
            }
            else if (SecureParam.PassExpireSet()) //проверка срока действия пароля
            {
                if (PwdExpireDate != null)
                {
                    if (SignSecureParams.CheckPasswordExpired(PwdExpireDate))
                        uLblReason.Text = Properties.Resources.SecureSignPwdExpired;
                    else
                        uLblReason.Text = String.Format(Properties.Resources.SecureSignPwdExpireIn,
                            (Convert.ToDateTime(PwdExpireDate)).ToShortDateString());

                    MakeVisiblePnlReason(true);
                    return;
                }
                else
                {
                    // The text changes here, but the panel keeps whatever visibility it already
                    // had.
                    uLblReason.Text = Properties.Resources.SecureSignPwdMustBeChanged;
                    return;
                }
            }

            MakeVisiblePnlReason(false);
        }

        #endregion

        #region ** Отображение панелей **

        private void MakeVisiblePnlReason(bool visible)
        {
            // This guard stops repeated calls from shrinking or growing the form twice.
            if (pnlReason.Visible == visible)
                return;

            if (!visible)
            {
                // The minimum height is lowered before the height, so the smaller height is not
                // clamped. For example, with the 30-pixel reason panel, a 246-pixel form becomes
                // 216.
                this.MinimumSize = new System.Drawing.Size(this.Width, this.MinimumSize.Height - pnlReason.Height);
                this.Height = this.Height - pnlReason.Height;
            }
            else
            {
                this.MinimumSize = new System.Drawing.Size(this.Width, this.MinimumSize.Height + pnlReason.Height);
                this.Height = this.Height + pnlReason.Height;
            }

            pnlReason.Visible = visible;

            this.Refresh();
        }

        private void MakeVisiblePnlAttantion(bool visible)
        {
            if (pnlAttantion.Visible == visible)
                return;

            if (!visible)
            {
                // The group box changes by the 45-pixel hint panel along with the form, so the
                // password rows keep their place when the panel toggles.
                ultraGroupBox1.Height -= pnlAttantion.Height;

                this.MinimumSize = new System.Drawing.Size(this.Width, this.MinimumSize.Height - pnlAttantion.Height);
                this.Height = this.Height - pnlAttantion.Height;
            }
            else
            {
                this.MinimumSize = new System.Drawing.Size(this.Width, this.MinimumSize.Height + pnlAttantion.Height);
                this.Height = this.Height + pnlAttantion.Height;

                ultraGroupBox1.Height += pnlAttantion.Height;
            }

            pnlAttantion.Visible = visible;

            this.Refresh();
        }

        #endregion

        private void uTEPwd_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse masks only the editor that was clicked. A null sender masks all
            // three editors.
            if (sender != null)
                ((UltraTextEditor)sender).PasswordChar = '*';
            else
            {
                uTEdOldSkPwd.PasswordChar = '*';
                uTEdSkPwd.PasswordChar = '*';
                uTEdRepeatSkPwd.PasswordChar = '*';
            }
        }

        private void uTEPwd_MouseDown(object sender, MouseEventArgs e)
        {
            UltraTextEditor uTextEditor = (UltraTextEditor)sender;

            // The press counts as a reveal click only if it lands within the right button's width
            // of the editor's right edge. For example, a 260-wide editor with a 23-wide button
            // reveals text only when X is greater than 237.
            if ((uTextEditor.Width - e.X) < uTextEditor.ButtonsRight[0].WidthResolved)
            {
                // The null character turns masking off until MouseUp puts '*' back.
                uTextEditor.PasswordChar = '\0';
            }
        }

        private void VisibleShowPasswordBtn()
        {
            // Each reveal button is shown only while its editor holds text.
            uTEdOldSkPwd.ButtonsRight[0].Visible = uTEdOldSkPwd.Text.Length > 0;
            uTEdSkPwd.ButtonsRight[0].Visible = uTEdSkPwd.Text.Length > 0;
            uTEdRepeatSkPwd.ButtonsRight[0].Visible = uTEdRepeatSkPwd.Text.Length > 0;
        }

        private void FormEnterNewSkPswd_Activated(object sender, EventArgs e)
        {
            // Passing null masks all three editors whenever the form regains focus. This covers a
            // mouse button released outside the editor, where MouseUp would not fire for it.
            uTEPwd_MouseUp(null, null);
        }
    }
}
