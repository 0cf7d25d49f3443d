/*
 * Confirms a contact phone number with a code sent by the server. The user enters a number,
 * btSend_Click calls Send to request a message, then the user enters the six-character code and
 * btCheck_Click calls Check to verify it. Both server calls run on a background task while the UI
 * thread keeps pumping messages, and both read the Phone property, which returns "380" followed by
 * the editor's digits. After a successful send, tmWait counts down a 180-second window from
 * _WaitStartTime, and StopWaitTimer resets the form when it runs out. Numbers that pass Check go
 * into the static ValidPhones set, so entering the same number again turns btSend into a button
 * that closes the dialog with DialogResult.Yes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using DevExpress.XtraEditors;
using Common;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// Форма перевірки контактного телефону.
    /// </summary>
    public partial class FormValidatePhone : FormZBase
    {
        /// <summary>
        /// Нормалізує номер телефону, перетворюючи його у формат, придатний для передачі на сервер.
        /// Добавляє код України 380 та залишає тільки цифри.
        /// </summary>
        /// <param name="phone">Вихідний номер телефону</param>
        /// <returns>Результат нормалізації</returns>
        public static string NormalizePhone(string phone)
        {
            // Null or empty input gives null, not an empty string, so callers looking it up in
            // ValidPhones never match.
            if (String.IsNullOrEmpty(phone))
                return null;
            string phone_2;
            if (phone[0] == '+')
                phone_2 = phone.Substring(1);
            else
                phone_2 = phone;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char ch in phone_2)
            {
                if (Char.IsDigit(ch))
                    sb.Append(ch);
            }
            // Only the last nine digits are kept, so any country or trunk prefix is replaced. For
            // example, "+38 (067) 123-4567" has the digits 380671234567, and the result is "380" +
            // "671234567". With fewer than nine digits, the bare digits come back with no "380"
            // prefix.
            if (sb.Length >= 9)
                return "380" + sb.ToString(sb.Length - 9, 9);
            else
                return sb.ToString();
        }

        /// <summary>
        /// Набір нормалізованих телефонів, що пройшли перевірку і зареєстровані на сервері
        /// </summary>
        public static HashSet<string> ValidPhones { get; } = new HashSet<string>();

        /// <summary>
        /// Перевіряє чи є передане значення телефоном
        /// </summary>
        /// <param name="phone">Номер телефону</param>
        /// <returns>True - у разі коли номер правильно введений, False  - інакше </returns>
        public static bool IsValidPhone(string phone)
        {
            if (String.IsNullOrEmpty(phone))
                return false;
            // A normalized number is always "380" plus nine digits, so exactly twelve digits are
            // required.
            if (phone.Length != 12)
                return false;
            foreach (char c in phone)
            {
                if (!Char.IsDigit(c))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Встановлює/повертає контактний телефон.
        /// На формі телефон має формат (380)-XXXXXXXXX У разі спроби 
        /// встановлення номеру започаткованого з "+", воно зрізається. 
        /// </summary>
        public string Phone
        {
            // The setter uses the same steps as NormalizePhone but stores only the nine local
            // digits, because the editor's mask already shows the fixed "380" part.
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    edPhone.Value = null;
                    return;
                }
                string phone;
                if (value[0] == '+')
                    phone = value.Substring(1);
                else
                    phone = value;
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (char ch in phone)
                {
                    if (Char.IsDigit(ch))
                        sb.Append(ch);
                }
                if (sb.Length > 9)
                    edPhone.Value = sb.ToString(sb.Length - 9, 9);
                else
                    edPhone.Value = sb.ToString();
            }
            get
            {
                // When the editor is empty this returns just "380", which IsValidPhone rejects
                // because it is only three characters long.
                return "380" + (edPhone.GetText(MaskMode.Raw) ?? String.Empty);
            }
        }

        public FormValidatePhone()
        {
            InitializeComponent();
            // Custom button styling is applied only when the interop mode is not eChromium.
            if (Client.Globals.InteropMode != PrgInteropMode.eChromium)
                Common.UI.CustomControls.SetButtonsStyle(btSend, btCheck);
        }

        /// <summary>
        /// Перевірка вказаного телефону. У разі некоректності показується повідомлення
        /// </summary>
        /// <returns>True - у разі коли номер правильно введений, False  - інакше</returns>
        private bool CheckPhone()
        {
            // Phone already carries the "380" prefix, so this passes only when all nine digits are
            // filled in.
            if (!IsValidPhone(Phone))
            {
                MsgBox.Show($"Вкажіть номер телефону", MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Відправляє запит на сервер для відправлення повідомлення перевірки телефону
        /// </summary>
        /// <returns></returns>
        private bool Send()
        {
            if (!CheckPhone())
                return false;
            int res = 0;
            string err = null;
            // The object returned here is the handle that HideWindowWait needs, which is why it is
            // held outside the try block.
            object ws = Client.Globals.MainWindow.ShowWindowWait(this, "Зачекайте...");
            try
            {
                // Phone is read on the UI thread before Task.Run, because the lambda must not
                // touch edPhone from the worker thread.
                string phone = Phone;
                System.Threading.Tasks.Task task = System.Threading.Tasks.Task.Run(() =>
                {
                    res = ZvitInterface.UniCrypt.UniCryptDepository.SendPhoneValidationReq(phone, Client.Globals.UserID,
                        ref err);
                });
                // Waiting in 100 ms slices with DoEvents keeps the form responsive without
                // blocking the UI thread on a single Wait call. An exception thrown inside the
                // task comes out of Wait and is handled by the catch block below.
                while (!task.Wait(100))
                {
                    Application.DoEvents();
                }
            }
            catch (Exception exc)
            {
                MsgBox.Show($"Помилка з'єднання з сервером: {exc.Message}", MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // This runs on every exit path, including the early return from the catch block,
                // so the wait window is always hidden.
                Client.Globals.MainWindow.HideWindowWait(ws);
            }
            // A non-zero result means the server refused the request, and err holds the message
            // filled in through the ref parameter.
            if (res != 0)
            {
                MsgBox.Show(err, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Відправляє запит на сервер для перевірки даних на формі
        /// </summary>
        /// <returns></returns>
        private bool Check()
        {
            if (!CheckPhone())
                return false;

            int res = 0;
            string err = null;
            // An empty masked editor can report DBNull, so that case is mapped to null before the
            // length check rejects it.
            string code = (edCode.Value == DBNull.Value ? null : edCode.Value)?.ToString();
            if (String.IsNullOrEmpty(code) || code.Length != 6)
            {
                MsgBox.Show("Вкажіть код з повідомлення", MessageBoxIcon.Warning);
                return false;
            }
            object ws = Client.Globals.MainWindow.ShowWindowWait(this, "Зачекайте...");
            try
            {
                string phone = Phone;
                System.Threading.Tasks.Task task = System.Threading.Tasks.Task.Run(() =>
                {
                    res = ZvitInterface.UniCrypt.UniCryptDepository.CheckPhoneValidationReq(phone, code, Client.Globals.UserID,
                        ref err);
                });
                while (!task.Wait(100))
                {
                    Application.DoEvents();
                }
            }
            catch (Exception exc)
            {
                MsgBox.Show($"Помилка з'єднання з сервером: {exc.Message}", MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                Client.Globals.MainWindow.HideWindowWait(ws);
            }
            if (res != 0)
            {
                MsgBox.Show(err, MessageBoxIcon.Error);
                return false;
            }
            // ValidPhones is static, so a confirmed number is remembered by every later instance
            // of this form for as long as the process runs.
            if (!ValidPhones.Contains(Phone))
                ValidPhones.Add(Phone);
            return true;
        }

        /// <summary>
        /// Знімає статус активного таймеру на формі
        /// </summary>
        private void StopWaitTimer()
        {
            // Puts the controls back into their pre-send state, with the phone editable and the
            // send button enabled.
            pnlTimer.Visible = false;
            tmWait.Stop();
            edCode.Enabled = false;
            edCode.Value = null;
            btCheck.Enabled = false;
            edPhone.Enabled = true;
            btSend.Enabled = true;
        }

        /// <summary>
        /// Надсилає запит на відправлення коду
        /// </summary>
        private void btSend_Click(object sender, EventArgs e)
        {
            // A Tag of 1 is set by edPhone_ValueChanged when the number was already confirmed, so
            // the dialog closes instead of sending again.
            if (int.TryParse(btSend.Tag?.ToString(), out int res) && res == 1)
            {
                DialogResult = DialogResult.Yes;
                return;
            }
            btSend.Enabled = false;
            if (!Send())
            {
                btSend.Enabled = true;
                return;
            }
            edCode.Enabled = true;
            btCheck.Enabled = true;
            edPhone.Enabled = false;
            btSend.Enabled = false;
            // This is the start of the 180-second window that tmWait_Tick measures.
            _WaitStartTime = DateTime.Now;
            tmWait.Start();
        }

        /// <summary>
        /// Перевіряє контактний телефон
        /// </summary>
        private void btCheck_Click(object sender, EventArgs e)
        {
            // The countdown is paused and input is blocked while the server call runs, so no tick
            // can expire the session in the middle of a check.
            pnlTimer.Visible = false;
            tmWait.Stop();
            edCode.Enabled = false;
            btCheck.Enabled = false;
            try
            {
                if (Check())
                {
                    StopWaitTimer();
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    pnlTimer.Visible = true;
                    // The timer restarts without resetting _WaitStartTime, so the countdown
                    // continues from the original send time.
                    tmWait.Start();
                }
            }
            finally
            {
                // Both controls are enabled again whether the check succeeded or failed.
                edCode.Enabled = true;
                btCheck.Enabled = true;
            }
        }

        /// <summary>
        /// Таймер закінчення можливості відправлення коду повідомлення
        /// </summary>
        private void tmWait_Tick(object sender, EventArgs e)
        {
            double sec = (DateTime.Now - _WaitStartTime).TotalSeconds;
            // When more than 179 seconds have passed, the code window ends and sending is allowed
            // again.
            if (sec > 179)
            {
                StopWaitTimer();
                MsgBox.Show($"Закінчився термін підтвердження телефону.", MessageBoxIcon.Warning);
                return;
            }
            // The remaining time is rounded by the "#0" format. For example, 30.4 seconds elapsed
            // shows "150 сек.".
            lblTimer.Text = $"Повторне відправленння доступне через {180 - sec:#0} сек.";
            if (!pnlTimer.Visible)
                pnlTimer.Show();
        }

        private DateTime _WaitStartTime;

        private void edPhone_ValueChanged(object sender, EventArgs e)
        {
            // Phone always starts with "380", so a fully entered number normalizes to the same
            // twelve-digit key that Check stored.
            string num = NormalizePhone(Phone);
            bool isValid = ValidPhones.Contains(num);
            if (isValid)
            {
                btSend.Text = "Зберегти номер";
                btSend.Tag = 1;
            }
            else
            {
                btSend.Text = "Відправити повідомлення";
                btSend.Tag = null;
            }
            // The code controls stay enabled only while a countdown is running and the number has
            // not been confirmed yet.
            btCheck.Enabled = !isValid && tmWait.Enabled;
            edCode.Enabled = !isValid && tmWait.Enabled;
        }

        private void edPhone_MaskValidationError(object sender, MaskValidationErrorEventArgs e)
        {
            MsgBox.Show($"Вкажіть номер телефону", MessageBoxIcon.Warning);
        }

        private void FormValidatePhone_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No confirmation is asked when the dialog is closing after a successful check (OK) or
            // a save of an already confirmed number (Yes).
            if (DialogResult == DialogResult.OK || DialogResult == DialogResult.Yes)
                return;
            if (MsgBox.Show("Ви дійсно бажаєте перервати перевірку контактного номеру?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.No)
            {
                e.Cancel = true;
            }

        }
    }
}
