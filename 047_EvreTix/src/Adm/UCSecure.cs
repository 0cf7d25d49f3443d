/*
 * Shows and edits the user security settings: a strengthened-password mode (minimum length, expiry
 * days, failed-attempt count, complexity) and Active Directory options (domain, domain-only
 * access, domain password, periodic user refresh). The constructor gets a SecureParams object from
 * the IUser service and two-way binds every editor to it, so user edits change that object
 * directly. CheckParams range-checks the numeric fields and SaveParams sends the object back. The
 * two mode checkboxes exclude each other: checking one clears the other and switches which group
 * box is enabled. Turning strengthened mode on when it was off at load or at the last save marks
 * all password expiry dates for reset on the next save.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface.Adm;
using MELVILIA.Config;
using ZvitInterface;

namespace EvreTix.Adm {
    /// <summary>
    /// Настройки параметров безопасности корыстователей
    /// </summary>
    public partial class UCSecure : UserControl {
        #region private fields

        /// <summary>
        /// The single settings object used by the bindings, the range checks, the checkbox handlers
        /// and SaveParams.
        /// </summary>
        private ZvitInterface.Adm.SecureParams param = null;
        /// <summary>
        /// Expression-bodied, so the service is looked up from MELVILIAEnvironment again on every
        /// access.
        /// </summary>
        private IUser userIntf => MELVILIAEnvironment.GetObject<IUser>();
        /// <summary>
        /// Set while either mode-checkbox handler runs, so a change one handler makes to the other
        /// checkbox does not run that other handler.
        /// </summary>
        private bool lockFlag = false;
        // Была выставлена защита данных при входе в систему
        private bool initialSecurityValue = false;
        // Сбросить дату действия пароля 
        private bool resetDate = false;
        #endregion

        #region constructor
        /// <summary>
        /// The mode-checkbox and KeyPress handlers are attached after LoadParams, so the values
        /// pushed into the controls while the bindings are created do not run them.
        /// </summary>
        public UCSecure() {
            this.InitializeComponent();
            if (this.DesignMode) {
                return;
            }

            this.LoadParams();
            this.uTEMinLength.KeyPress += new KeyPressEventHandler(this.uTE_KeyPress);
            this.uTEExpire.KeyPress += new KeyPressEventHandler(this.uTE_KeyPress);
            this.uteTryCount.KeyPress += new KeyPressEventHandler(this.uTE_KeyPress);
            this.uChESecure.CheckedChanged += new System.EventHandler(this.uChE_CheckedChanged);
            this.uceAD.CheckedChanged += new System.EventHandler(this.uceAD_CheckedChanged);
            // Hides the Active Directory checkbox and its group box together.
            if (Globals.InteropMode == ZvitInterface.PrgInteropMode.ChartOneC)// панелька не отображается для Chart + 1C
            {
                this.panel3.Visible = false;
                this.panel4.Visible = false;
            }
            // The baseline that uChE_CheckedChanged compares against to decide whether expiry
            // dates must be reset.
            this.initialSecurityValue = this.param.IsSecure;
        }
        #endregion

        #region internal methods

        /// <summary>
        /// Проверка параметров посилення вх.
        /// </summary>
        /// <returns></returns>
        internal bool CheckParams() {
            // Validators run only in strengthened mode and stop at the first failure, so the user
            // sees one warning at a time.
            if (this.param.IsSecure) {
                if (!this.uTEMinLengthValidating() ||
                    !this.utEExpireValidating() ||
                    !this.uteTryCountValidating()) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Сохранение параметров
        /// </summary>
        internal void SaveParams() {
            // resetDate is cleared only after both service calls succeed. If either call throws,
            // the message is shown and the flag stays set, so the next save tries the expiry reset
            // again.
            if (this.param != null) {
                try {
                    //Устанавливаем параметры безопасности пользователей системы
                    this.userIntf.SetSecureParams(this.param);
                    if (this.resetDate && this.param.IsSecure)
                        this.userIntf.SetPassDateExpireToAll();
                    // Moves the baseline to the saved state, so unchecking and then re-checking
                    // marks the dates for reset again.
                    this.initialSecurityValue = this.uChESecure.Checked;
                    this.resetDate = false;
                } catch (Exception exc) {
                    MsgBox.Show(exc.Message);
                }
                // Sets the auto-update checkbox from the stored value read back from the service.
                // A change here runs checkEdAutoUpdateUsersAD_CheckedChanged.
                this.checkEdAutoUpdateUsersAD.Checked = this.userIntf.GetSecureParams().IsAutoUpdateUsersFromActiveDirectory;
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Загрузка параметров
        /// </summary>
        private void LoadParams() {
            this.param = this.userIntf.GetSecureParams();
            // While Active Directory is off, the domain-password option is preset to true, so it
            // shows as checked once Active Directory is switched on.
            if (this.param != null && !this.param.IsActiveDirectory) {
                this.param.IsPassActiveDirectory = true;
            }
            this.ApplyParamsToControl();
        }

        /// <summary>
        /// Загружает параметры в контроли
        /// </summary>
        private void ApplyParamsToControl() {
            if (this.param == null) {
                return;
            }
            // OnPropertyChanged writes each edit into param right away, not when focus leaves. The
            // numeric text fields use formatting (true) so their text converts to and from the
            // property values.
            this.uChESecure.DataBindings.Add("Checked", this.param, "IsSecure", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.uTEMinLength.DataBindings.Add("Text", this.param, "MinLength", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.uTEExpire.DataBindings.Add("Text", this.param, "PassExpire", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.uteTryCount.DataBindings.Add("Text", this.param, "TryCount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.uChEComplex.DataBindings.Add("Checked", this.param, "IsComplexPass", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.uceAD.DataBindings.Add("Checked", this.param, "IsActiveDirectory", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.uceOnlyAD.DataBindings.Add("Checked", this.param, "IsOnlyActiveDirectory", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.ucePassAD.DataBindings.Add("Checked", this.param, "IsPassActiveDirectory", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.uteDomen.DataBindings.Add("Text", this.param, "DomenActiveDirectory", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.checkEdAutoUpdateUsersAD.DataBindings.Add("Checked", this.param, "IsAutoUpdateUsersFromActiveDirectory", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.numericUpDAutoUpdateUsersAD.DataBindings.Add("Value", this.param, "AutoUpdateUsersFromActiveDirectory", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            // Only sets the initial state. Later changes come from
            // checkEdAutoUpdateUsersAD_CheckedChanged.
            this.numericUpDAutoUpdateUsersAD.Enabled = this.param.IsAutoUpdateUsersFromActiveDirectory;
        }

        /// <summary>
        /// Обработчик изменения флага посиленого захисту.
        /// Снимает флаг ACTIVE DIRECTORY и переключает доступность групп параметров
        /// </summary>
        /// <param name="sender">Объект инициатор</param>
        /// <param name="e">Аргументы</param>
        private void uChE_CheckedChanged(object sender, System.EventArgs e) {
            // Besides the lock, both handlers are unsubscribed while the other checkbox is
            // changed. The finally block resubscribes them and clears the lock even if a step
            // throws.
            if (this.lockFlag) {
                return;
            }
            try {
                this.lockFlag = true;
                this.uChESecure.CheckedChanged -= new System.EventHandler(this.uChE_CheckedChanged);
                this.uceAD.CheckedChanged -= new System.EventHandler(this.uceAD_CheckedChanged);
                if (this.uChESecure.Checked) {
                    this.uceAD.Checked = false;
                }
                // Set only on a change from off to on against the baseline. For example, loaded
                // off, then checked, sets resetDate to true. Unchecking does not clear it, but
                // SaveParams also requires IsSecure before resetting.
                if (this.uChESecure.Checked && this.uChESecure.Checked != this.initialSecurityValue) {
                    this.resetDate = true;
                }
                this.ugbSecure.Enabled = this.uChESecure.Checked;
                this.ugbAD.Enabled = this.uceAD.Checked;
            } finally {
                this.uChESecure.CheckedChanged += new System.EventHandler(this.uChE_CheckedChanged);
                this.uceAD.CheckedChanged += new System.EventHandler(this.uceAD_CheckedChanged);
                this.lockFlag = false;
            }
        }
        /// <summary>
        /// Обработчик изменения флага ACTIVE DIRECTORY.
        /// Снимает флаг посиленого захисту и переключает доступность групп параметров
        /// </summary>
        /// <param name="sender">Объект инициатор</param>
        /// <param name="e">Аргументы</param>
        private void uceAD_CheckedChanged(object sender, System.EventArgs e) {
            if (this.lockFlag) {
                return;
            }
            try {
                this.lockFlag = true;
                this.uChESecure.CheckedChanged -= new System.EventHandler(this.uChE_CheckedChanged);
                this.uceAD.CheckedChanged -= new System.EventHandler(this.uceAD_CheckedChanged);
                if (this.uceAD.Checked) {
                    this.uChESecure.Checked = false;
                }
                this.ugbSecure.Enabled = this.uChESecure.Checked;
                this.ugbAD.Enabled = this.uceAD.Checked;
            } finally {
                this.uChESecure.CheckedChanged += new System.EventHandler(this.uChE_CheckedChanged);
                this.uceAD.CheckedChanged += new System.EventHandler(this.uceAD_CheckedChanged);
                this.lockFlag = false;
            }
        }


        /// <summary>
        /// Обработчик события ввода с клавиатуры в полях  диапазона чисел.
        /// </summary>
        /// <param name="sender">Объект инициатор</param>
        /// <param name="e">Аргументы</param>
        private void uTE_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            // Control characters such as Backspace always pass. A digit passes only while the text
            // has at most 3 characters: "123" accepts a fourth digit, and "1234" blocks it. Every
            // other character is dropped.
            if (char.IsControl(e.KeyChar)) {
                e.Handled = false;
            } else if (char.IsDigit(e.KeyChar)) {
                if (((UltraTextEditor)sender).Text.Length > 3) {
                    e.Handled = true;
                } else {
                    e.Handled = false;
                }
            } else {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Обработчик события выхода с числового поля.
        /// Проверка параметров на допустимые диапазоны.
        /// </summary>
        /// <param name="sender">Объект-иницатор события</param>
        /// <param name="e">Аргументы события</param>
        private void ute_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // An empty field may lose focus. Otherwise CheckParams validates all three numeric
            // fields, not only the sender, and cancelling keeps focus in the field.
            if (((UltraTextEditor)sender).Text.Length == 0) {
                return;
            }
            if (!this.CheckParams()) {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Проверка минимальной длины пароля
        /// </summary>
        /// <returns>true - проверка прошла успешно, false - ошибка</returns>
        private bool uTEMinLengthValidating() {
            // An empty minimum length counts as 0 and is checked against the bounds, unlike the
            // other two fields, which accept an empty value.
            int min = !string.IsNullOrEmpty(this.uTEMinLength.Text) ? Convert.ToInt32(this.uTEMinLength.Text) : 0;
            if (min < Convert.ToInt32(ZvitInterface.Adm.SecureParams.MIN_MINLENGTH) ||
                    min > Convert.ToInt32(ZvitInterface.Adm.SecureParams.MAX_MINLENGTH)) {
                MsgBox.Show(string.Format("Поле 'Мінімальна довжина' приймає значення в діапазоні від {0} до {1}",
                        ZvitInterface.Adm.SecureParams.MIN_MINLENGTH, ZvitInterface.Adm.SecureParams.MAX_MINLENGTH),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus is sent back to this field on failure. The other two validators leave
                // focus where it is.
                this.uTEMinLength.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Проверка кількості спроб невдачних введень паролю
        /// </summary>
        /// <returns>true - проверка прошла успешно, false - ошибка</returns>
        private bool uteTryCountValidating() {
            // Не проверяем пустые значения
            if (string.IsNullOrEmpty(this.uteTryCount.Text)) {
                return true;
            }
            int tryCount = Convert.ToInt32(this.uteTryCount.Text);
            // Checked against the MIN_PASSEXPIRE and MAX_PASSEXPIRE bounds, the same pair used for
            // the expiry field, and the warning shows those bounds.
            if (tryCount < Convert.ToInt32(ZvitInterface.Adm.SecureParams.MIN_PASSEXPIRE) ||
                    tryCount > Convert.ToInt32(ZvitInterface.Adm.SecureParams.MAX_PASSEXPIRE)) {
                MsgBox.Show(string.Format("Поле 'Кількість спроб невдалого введення пароля' приймає значення в діапазоні від {0} до {1}",
                        ZvitInterface.Adm.SecureParams.MIN_PASSEXPIRE, ZvitInterface.Adm.SecureParams.MAX_PASSEXPIRE),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Проверка срока действия пароля
        /// </summary>
        /// <returns>true - проверка прошла успешно, false - ошибка</returns>
        private bool utEExpireValidating() {
            // Не проверяем пустые значения
            if (string.IsNullOrEmpty(this.uTEExpire.Text)) {
                return true;
            }
            int passExpire = Convert.ToInt32(this.uTEExpire.Text);
            if (passExpire < Convert.ToInt32(ZvitInterface.Adm.SecureParams.MIN_PASSEXPIRE) ||
                    passExpire > Convert.ToInt32(ZvitInterface.Adm.SecureParams.MAX_PASSEXPIRE)) {
                MsgBox.Show(string.Format("Поле 'Термін дії пароля' приймає значення в діапазоні від {0} до {1}",
                        ZvitInterface.Adm.SecureParams.MIN_PASSEXPIRE, ZvitInterface.Adm.SecureParams.MAX_PASSEXPIRE),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// first is read before Minimum is raised. A control Value of 0 moves up to 5 when Minimum
        /// becomes 5, and the binding can write that 5 back into param.
        /// </summary>
        private void checkEdAutoUpdateUsersAD_CheckedChanged(object sender, EventArgs e) {
            if (this.checkEdAutoUpdateUsersAD.Checked) {
                this.numericUpDAutoUpdateUsersAD.Enabled = true;
                bool first = this.param.AutoUpdateUsersFromActiveDirectory == 0;
                this.numericUpDAutoUpdateUsersAD.Minimum = 5;
                // An interval of 0 means none has been set, so 120 minutes becomes the default.
                // The designer caps the control at 720 with steps of 10.
                if (first)
                    this.param.AutoUpdateUsersFromActiveDirectory = 120;
                this.checkEdAutoUpdateUsersAD.Checked = true;
            } else {
                // Stores 0 for the disabled state. Minimum is lowered to 0 so the bound control
                // can show that value.
                this.param.AutoUpdateUsersFromActiveDirectory = 0;
                this.numericUpDAutoUpdateUsersAD.Enabled = false;
                this.numericUpDAutoUpdateUsersAD.Minimum = 0;
            }
        }
        #endregion
    }
}
