/*
 * Shows a modal dialog where the current firm's document exchange mode, per-document processing
 * time limits with their notification settings, and the error and event mail subscription are
 * edited and saved. The constructor loads the mode and the limit table through LoadValues and
 * remembers the starting mode. Choosing another mode in the option set reloads that mode's limit
 * table under a lock counter, so the stored mode does not overwrite the user's choice. Closing
 * with OK validates the subscription e-mail, then SaveValues writes everything and, if the mode
 * changed, starts a status update. Grid handlers tie each row's SENDEMAIL cell to its HASLIMIT
 * value.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Net.Mail;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using DF = ZvitInterface.DocFlow;
using ZvitInterface.DocFlow;
using ZvitInterface;
using ZvitClientInterface.Client;
using ZvitClientInterface;
using MELVILIA.Config;
using ZvitData;

using GovSender = EvreTix.Nakl.NaklGovSender;
using DevExpress.XtraEditors;
using ZvitShared;
using ZvitShared.Helpers;
using Common.UI;

namespace ZvitDocFlowGUI.Rst
{
    public partial class FormDocParams : FormZBase
    {
        /// <summary>
        /// Блокировка перезагрузки данных при смене режима
        /// </summary>
        int _LockLoadMode = 0;
        /// <summary>
        /// Максимальное значение для ограничения часов
        /// </summary>
        private const int MAX_HOURS = 1000;
        /// <summary>
        /// Пред. режим обмена документами
        /// </summary>
        private DF.NNXchgMode curXchgMode;
        /// <summary>
        /// Параметры подписки
        /// </summary>
        ZvitInterface.SubscribeParameters _SubscribeParams;
        /// <summary>
        /// Регулярное выражение для проверки E-mail
        /// </summary>
        private const string RegExEmail = @"[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?";

        #region Конструктор
        public FormDocParams()
        {
            InitializeComponent();
            //
            // win32 отказался подшаманить шрифтик
            if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.win32)
            {
                CustomControls.SetButtonsStyle(btCancel);
            }

            // In win32 interop mode the limits grid panel is hidden, and the form shrinks by that
            // panel's height and narrows to 600, leaving only the header and the buttons.
            if (ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.win32)
            {
                pnlMain.Visible = false;
                Height = Height - pnlMain.Height;
                Width = 600;
            }
            //
            LoadValues();
            // This is taken after LoadValues, so it holds the mode after any licence fallback. If
            // the stored mode was replaced by WORK_WITHOUT_GOV, saving that mode later does not
            // count as a change.
            curXchgMode = this.XchgMode;
            //
            ugLim.CellChange += new CellEventHandler(ugLim_CellChange);
            ugLim.InitializeRow += new InitializeRowEventHandler(ugLim_InitializeRow);
            lblChangeRoute.Visible = false;
            // A null result leaves the subscription group disabled and the fields at their
            // designer defaults. SaveValues then creates a new parameters object.
            _SubscribeParams = ObjHelper.GetSubscribe.LoadParameters(Globals.CurrentFirm);
            if (_SubscribeParams != null)
            {
                // The chained assignment drives both the check box and the group's Enabled state
                // from the stored flag.
                uceMailErrors.Checked = ugbSubscribe.Enabled = _SubscribeParams.Enabled;
                uteEmail.Text = _SubscribeParams.Email;
                // Options is a bit set, and each check box shows one bit. For example, GetErrors
                // alone checks only uceErrors.
                uceErrors.Checked = (_SubscribeParams.Options & SubscribeOptions.GetErrors) != 0;
                uceEvents.Checked = (_SubscribeParams.Options & SubscribeOptions.GetEvents) != 0;
            }
            else
                ugbSubscribe.Enabled = false;
        }
        #endregion

        #region Run
        public static void Run()
        {
            using (FormDocParams frm = new FormDocParams())
            {
                object h = null;
                try
                {
                    Application.DoEvents(); // чтобы окно точно открылось - иначе может застрять
                    // The wait screen is hidden in finally, and only when a handle was returned,
                    // so it is removed even if ShowDialog throws.
                    h = Globals.MainWindow.ShowWaitScreen();
                    frm.ShowDialog(Globals.MainWindow.Win32Window);
                }
                finally
                {
                    if (h != null)
                        Globals.MainWindow.HideWait(h);
                }
            }
        }
        /// <summary>
        /// Запуск для перевыбора маршрута
        /// </summary>
        public static void RunShowChangeRoute()
        {
            object h = null;
            using (FormDocParams frm = new FormDocParams())
            {
                // The constructor hides this warning, so it has to be made visible after
                // construction and before the dialog is shown. This is the only difference from
                // Run.
                frm.lblChangeRoute.Visible = true;
                try
                {
                    Application.DoEvents(); // чтобы окно точно открылось - иначе может застрять
                    h = Globals.MainWindow.ShowWaitScreen();
                    frm.ShowDialog(Globals.MainWindow.Win32Window);
                }
                finally
                {
                    if (h != null)
                        Globals.MainWindow.HideWait(h);
                }
            }
        }
        #endregion

        #region Св-ва
        /// <summary>
        /// Режим обмена документами
        /// </summary>
        private DF.NNXchgMode XchgMode
        {
            // The option set holds the ints 1, 0 and 2 from the designer items. They are converted
            // back to the enum here, and the setter writes the enum as an int.
            get { return (DF.NNXchgMode)Convert.ToInt32(opsXchgMode.Value); }
            set { opsXchgMode.Value = (int)value; }
        }
        #endregion

        #region Работа с данными
        private void LoadValues()
        {
            IDFDocParams idf = MELVILIAEnvironment.GetObject<IDFDocParams>();

            // A nonzero counter means the call came from opsXchgMode_ValueChanged. In that case
            // the saved mode is not re-read, so the mode the user just picked is kept. Setting
            // XchgMode here can itself raise ValueChanged and re-enter this method with the lock
            // raised.
            if (_LockLoadMode == 0)
                XchgMode = idf.GetNNXchgMode(Client.Globals.CurrentFirm);

            // The limit table is fetched for the mode currently shown, so switching modes shows
            // and saves that mode's table.
            bsLimData.DataSource = idf.GetLimitTable(Client.Globals.CurrentFirm, this.XchgMode);
            // если нет лицензии то выбираем "Тільки реєстрація"
            if (!EvreTix.RTFDoc.DocFlowSubSys.IsEnabled(Client.Globals.CurrentFirm, /*checkOnly=*/false) && this.XchgMode != NNXchgMode.WORK_WITHOUT_GOV)
            {
                // выдаем сообщение об отсутствии лицензии
                MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // и переводим на режим Только регистрация
                this.opsXchgMode.Value = (int)NNXchgMode.WORK_WITHOUT_GOV;
            }
        }

        private void SaveValues()
        {

            IDFDocParams idf = MELVILIAEnvironment.GetObject<IDFDocParams>();
            // Pending grid edits are committed to the bound table before it is saved. Without
            // this, a value still being edited would be left out.
            bsLimData.EndEdit();
            idf.SaveNNXchgMode(Client.Globals.CurrentFirm, XchgMode);
            idf.SaveLimitTable(Client.Globals.CurrentFirm, bsLimData.DataSource as DFDocsPrmDS);
            // если поменяли режим обмена, запускаем обновление статусов
            if (XchgMode != curXchgMode)
            {
                // The status refresh runs on another thread. Its exceptions are logged rather than
                // allowed to escape that thread.
                Utils.RunInThread(delegate
                {
                    try
                    {
                        ObjHelper.GetReps.DFUpdateStartingStatuses(Client.Globals.CurrentFirm);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException("FormDocParams.SaveValues", ex);
                    }
                });
                if (XchgMode != NNXchgMode.WORK_WITHOUT_GOV)
                {
                    // Only a move away from WORK_WITHOUT_GOV, with RetPrimaryDocToWideRoute set in
                    // the global config, calls ReturnRTFDocsToInProc for the firm.
                    if (curXchgMode == NNXchgMode.WORK_WITHOUT_GOV
                        && ObjHelper.GetGlobalConfig.RetPrimaryDocToWideRoute == true)
                    {
                        ObjHelper.GetRTFs.ReturnRTFDocsToInProc(Client.Globals.CurrentFirm);
                    }
                }
                Client.Globals.MainWindow.RefreshViewSpecial(RefreshEventKind.DocSystemExpected);
            }
            // The baseline is reset so that a later save compares against the mode just written.
            curXchgMode = this.XchgMode;
            // подписка
            if (_SubscribeParams == null)
                _SubscribeParams = new ZvitInterface.SubscribeParameters();
            _SubscribeParams.Enabled = uceMailErrors.Checked;
            _SubscribeParams.Email = uteEmail.Text.Trim();
            // Options is cleared before the bits are ORed in, so unchecked boxes drop their bits.
            // With both boxes checked the result is GetErrors | GetEvents.
            _SubscribeParams.Options = 0;
            if (uceErrors.Checked) _SubscribeParams.Options |= SubscribeOptions.GetErrors;
            if (uceEvents.Checked) _SubscribeParams.Options |= SubscribeOptions.GetEvents;
            ObjHelper.GetSubscribe.SaveParameters(Client.Globals.CurrentFirm, _SubscribeParams);

        }
        #endregion

        #region Обработчики событий

        /// <summary>
        /// A counter is used rather than a flag because LoadValues can set the option set's value
        /// and re-enter this handler. The finally block restores the count even if loading throws.
        /// </summary>
        private void opsXchgMode_ValueChanged(object sender, EventArgs e)
        {
            _LockLoadMode++;
            try
            {
                LoadValues();
            }
            finally
            {
                _LockLoadMode--;
            }
        }

        private void FormDocParams_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK result validates and saves. Setting e.Cancel keeps the dialog open so the
            // user can correct the address.
            if (DialogResult == DialogResult.OK)
            {
                // проверка адреса
                string emailAddr = uteEmail.Text.Trim();
                // The pattern is wrapped in \A(?:...)\z so the whole trimmed text must match, not
                // just a substring. IgnoreCase lets uppercase letters match the lowercase classes.
                if (emailAddr.Length > 0 && !Regex.IsMatch(emailAddr, @"\A(?:" + RegExEmail + @")\z", RegexOptions.IgnoreCase))
                {
                    MsgBox.Show("Неправильний формат E-mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }

                // The format check comes first. An address of only spaces trims to nothing and
                // passes it, but it is stopped here when mail errors are switched on.
                if (uceMailErrors.Checked && emailAddr.Length == 0)
                {
                    MsgBox.Show("Необхідно вказати E-mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }

                // сохраняемся
                SaveValues();
                GovSender.Run(); // на случай изменения государственных параметров закачки
            }
        }

        /// <summary>
        /// EMAILADDR may be cleared. A non-empty value must pass ValidationHelper.EMailCheck, which
        /// is a different check from the form-level regex.
        /// </summary>
        private void ugLim_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (e.Cell.Column.Key == "EMAILADDR")
            {
                string emailAddr = e.NewValue.ToString().Trim();
                if (!string.IsNullOrEmpty(emailAddr) && !ValidationHelper.EMailCheck(emailAddr))
                {
                    MsgBox.Show("Помилка! Формат адреси e-mail неправильний.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
            }
            else if (e.Cell.Column.Key == "TIMELIMIT")
            {
                try
                {
                    // The upper limit is MAX_HOURS. For example, 1000 is accepted and 1001 is
                    // rejected. A value that Convert cannot turn into an int falls into the catch
                    // block and is rejected as incorrect.
                    if (Convert.ToInt32(e.NewValue) > MAX_HOURS)
                    {
                        MsgBox.Show(DFResource.ErrMaxLim, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                }
                catch
                {
                    MsgBox.Show(DFResource.ErrValIncorrect, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The cell button opens the receiver address book. The cell is overwritten only when a row
        /// is chosen and its RCVEMAIL is not null; otherwise the value stays as it was.
        /// </summary>
        private void ugLim_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key != "EMAILADDR")
                return;
            ZvitData.MailAddrBookDS.ADDRBOOKRow row =
                EvreTix.Mail.FormSelAddr.ShowSelAddr(MailAddrType.Receivers);
            if (row != null)
                if (row.IsRCVEMAILNull() == false)
                    e.Cell.Value = row.RCVEMAIL;
        }

        private void ugLim_Error(object sender, ErrorEventArgs e)
        {
            // Only cell-update data errors are handled. The form shows its own message and cancels
            // the event.
            if (e.DataErrorInfo.Source == DataErrorSource.CellUpdate)
            {
                MsgBox.Show(DFResource.ErrValIncorrect, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }
        #endregion

        private void FormDocParams_Shown(object sender, EventArgs e)
        {
        }

        private void ugLim_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Each bound row passes its HASLIMIT cell, so SENDEMAIL starts in the state that
            // matches the row's limit flag.
            SetSendingStateForCell(e.Row.Cells["HASLIMIT"]);
        }

        private void ugLim_CellChange(object sender, CellEventArgs e)
        {
            // Every edited cell is passed in, and SetSendingStateForCell ignores all cells except
            // HASLIMIT.
            SetSendingStateForCell(e.Cell);
        }

        private void SetSendingStateForCell(UltraGridCell Cell)
        {
            if (Cell.Column.Key == "HASLIMIT")
            {
                // The displayed text is compared with bool's "False". An unchecked HASLIMIT
                // therefore disables SENDEMAIL and resets it to 0, and any other text makes
                // SENDEMAIL editable again.
                if (Cell.Text == false.ToString()) // запрещаем указание че как отправлять
                {
                    Cell.Row.Cells["SENDEMAIL"].Activation = Activation.Disabled;
                    Cell.Row.Cells["SENDEMAIL"].Value = 0;
                }
                else
                    Cell.Row.Cells["SENDEMAIL"].Activation = Activation.AllowEdit;
            }
        }

        private void uceMailErrors_CheckedChanged(object sender, EventArgs e)
        {
            // The subscription group follows the check box. The e-mail box is tinted Cornsilk
            // while the subscription is on and made transparent when it is off.
            ugbSubscribe.Enabled = uceMailErrors.Checked;
            uteEmail.BackColor = uceMailErrors.Checked ? System.Drawing.Color.Cornsilk : System.Drawing.Color.Transparent;
        }
    }
}
