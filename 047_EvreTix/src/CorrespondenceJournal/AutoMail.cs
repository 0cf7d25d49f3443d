using System;
using System.Collections.Generic;
using System.Text;
using ZvitInterface;
using ZvitShared.Resource;
using ZvitClientInterface;
using EvreTix.Doc;
using MELVILIA.Config;
using System.Threading;
using ZvitShared;
using ZvitShared.Mechanics;
using System.Windows.Forms;
using ZvitShared.Helpers;
using ZvitInterface.UniCrypt;
using EvreTix.Properties;
using ZvitShared.MailFiltering;
using DevExpress.Utils;
using ZvitShared.Client;


namespace EvreTix.CorrespondenceJournal
{
    using Utils = ZvitClientInterface.Utils;
    /// <summary>
    /// Сервіс, що періодично виконує отримання-обробку повідомлень з поштового серверу.
    /// </summary>
    internal class AutoMail : IAutoItem
    {
        /// <summary>
        /// Потік отримання пошти.
        /// </summary>
        protected Thread _RcvTh = null;
        /// <summary>
        /// Лічильник блокування повторного запуску.
        /// </summary>
        private int _StartLock = 0;
        /// <summary>
        /// Чи користувач відмінив вибір ключа для отримання корреспонденції.
        /// </summary>
        private bool _KeyDlgCanceled = false;
        /// <summary>
        /// Ключі для отримання кореспонденції.
        /// </summary>
        protected List<CertSk> _RcvOrgKeyInfo = new List<CertSk>();
        protected bool _TryFindEncipherCert = true;
        /// <summary>
        /// Запуск сервісу.
        /// </summary>
        public void Start()
        {
            // Якщо користувач скасував вибір ключа підпису, то більше автоматично не запускати до повного скидання.
            if (_KeyDlgCanceled)
                return;

            if (!object.Equals(_RcvTh, null)) // Якщо потік уже запущено.
                return;

            // ShowDialog below runs a modal message loop, so Start can be re-entered while the
            // dialog is open. The counter makes that nested call return without doing anything.
            if (_StartLock != 0) // Якщо запуск уже виконується.
                return;
            _StartLock++;
            try
            {
                // Отримання черги реквізитів.
                SignInfo[] signs = DocSignHelper.CreateSignQueueList(Client.Globals.CurrentFirm, ZFormPartSubSys.Cash);
                // Поточний рівень підпису - останній у черзі
                DocSignState curSignLevel = signs.Length == 0 ? DocSignState.Unsigned : signs[signs.Length - 1].SignState;
                ZvitData.CertDS.CERTIFDataTable keysTable = MailerCommons.GetOrgCertBySignLevel(Client.Globals.Ctx, curSignLevel, true);
                // Якщо нема ключів організації для рівня підпису
                if (object.Equals(keysTable, null) || keysTable.Rows.Count == 0)
                {
                    // With no organisation keys, only the child-reports mode stops here with an
                    // error. Otherwise execution continues and the mail key alone may still be
                    // enough.
                    if (Client.Globals.RcvRepsFromChild == true)
                    {
                        MsgBox.Show(MailResource.ErrNoStampKeys, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Отримання поточного ключа електронного підпису
                CertSk incomeMailerCert = Client.Globals.Ctx.KeysCache.Get(curSignLevel, CertAppointment.Sygn);
                // The cached key for the current level goes first, so in child mode
                // _RcvOrgKeyInfo[0] is checked as the stamp key.
                if (!object.Equals(incomeMailerCert, null) && !_RcvOrgKeyInfo.Exists(k => k.Serial == incomeMailerCert.Serial)) // Якщо знайшли поточний ключ, 
                    _RcvOrgKeyInfo.Add(incomeMailerCert); // то додаємо його до списку.

                // Якщо звіти отримуються від дочірніх - повноваження можуть бути в іншому ключі, тому відкриваємо форму
                if (Client.Globals.RcvRepsFromChild == true && _RcvOrgKeyInfo.Count == 0)
                {
                    // Якщо ключ не знайдено, то відобразити всі ключі організації
                    FormSelectCert fmSelectCert = new FormSelectCert(curSignLevel, keysTable, null);
                    // Cancelling sets _KeyDlgCanceled. Every later Start then returns at once
                    // until Reset is called.
                    if (fmSelectCert.ShowDialog() == DialogResult.OK) // Якщо ключ обрано,
                        _RcvOrgKeyInfo.Add(fmSelectCert.CertSk); // то додаємо його до списку.
                    else
                        _KeyDlgCanceled = true; // Якщо було натиснуто відмінити, то більше не запускати.
                }

                if (_KeyDlgCanceled == false) // Якщо користувач не натиснув відмінити.
                {
                    // Додати ключ отримання пошти для читання повідомлень.
                    CertSk csk = Utils.GetMailer().GetMailRcvCertInfo(true, false);
                    if (!object.Equals(csk, null)) // Якщо ключ отримання пошти є, то додати його для отримання повідомлень.
                    {
                        // Зберегти інформацію про ключ в таблиці збережених ключів.
                        DocSigner.SaveCertKeyInfoBySignInfo(csk, null);
                        // Compares by serial so the mail key is not added twice when it is the
                        // same certificate as the signing key.
                        bool founded = false;
                        foreach (CertInfo rcvKey in _RcvOrgKeyInfo)
                            if (rcvKey.Serial == csk.Serial)
                            {
                                founded = true;
                                break;
                            }
                        if (!founded) // Якщо ми його не знайшли, то додамо до списку ключів.
                            _RcvOrgKeyInfo.Add(csk);
                    }
                }

                // When reports come from child organisations, the thread starts only with at least
                // two keys, or with exactly one key that is a stamp key. For example, one Sygn key
                // alone is not enough, but a Sygn key plus the mail key is.
                if (Client.Globals.RcvRepsFromChild)
                {
                    //Якщо ключів менше 2 і перший не завіряючий (або ключів взагалі немає)
                    if ( (_RcvOrgKeyInfo.Count < 2 && (_RcvOrgKeyInfo.Count == 0 ||
                        (_RcvOrgKeyInfo[0].CertAppointment != CertAppointment.Stamp))) )
                        return; // то виходимо

                } else if (_RcvOrgKeyInfo.Count == 0) // Якщо ключів немає, то сервіс не запускаємо
                    return; // і виходимо з методу НЕ запустивши потік

                    // Запуск потоку.
                if (object.Equals(_RcvTh, null))
                {
                    // The worker does one receive and process pass and then ends. Another pass
                    // needs another Start call.
                    _RcvTh = new Thread(RcvTh);
                    _RcvTh.Start();
                }
            }
            finally
            {
                // Runs on every early return as well, so the lock is always released.
                _StartLock--;// Перемикаємо блокер.
            }
        }

        /// <summary>
        /// Зупинка потоку.
        /// </summary>
        public void Stop()
        {
            // Blocks until the worker thread clears _RcvTh in its finally block. DoEvents keeps
            // the UI message loop running while it waits.
            while (!object.Equals(_RcvTh, null))
                Application.DoEvents();
        }
        /// <summary>
        /// Скидання стану діяльності. Зокрема, відмови від вибору ключа.
        /// </summary>
        public void Reset()
        {
            _KeyDlgCanceled = false; // Користувач може знову вибрати бажаний ключ.
        }
        /// <summary>
        /// Потік обробки.
        /// </summary>
        /// <param name="data"></param>
        private void RcvTh(Object data)
        {
            // Ініціалізація криптобібліотеки для потоку
            UniCryptWrapper.Crypt_ThrdInit();

            // This flag stays true for the whole receive run and is reset in finally.
            Client.Globals.StartRcvMail = true;
            if(ResourceLifeTimeManager.IsNetRealization)
                ObjHelper.GetBlockedResource.SetTask(Client.Globals.BlockUserID, RunningTask.Communications);
            // Interval is in milliseconds and is divided by 60000 with integer division, so 90000
            // is logged as 1 minute.
            Client.Globals.CurrentEvent(LogEnum.AutomailService, string.Format(Resources.AutoMailStart, Interval / 60000));
            try
            {
                // Any exception from receiving or processing is dropped by the empty catch. The
                // finally block still restores state and logs the stop.
                MailRcvPrt prt = Utils.GetMailer().ReceiveCorrespondence(_RcvOrgKeyInfo, true, Client.Globals.RcvRepsFromChild, null, MessageCategory.BetweenTaxCabinets, MessageTargetSubsystem.ReportService, false);
                // Обробка листів з повідомленнями
                ProcessCorrespondence(prt);
            }
            catch
            {
            }
            finally
            {
                Client.Globals.StartRcvMail = false;
                // Завершуємо
                UniCryptWrapper.Crypt_ThrdTerm();
                // Clearing the field is what ends the wait loop in Stop and lets a later Start
                // create a new thread. The exchange happens in finally, so it runs even when
                // receiving throws.
                Interlocked.Exchange(ref _RcvTh, null);
                if (ResourceLifeTimeManager.IsNetRealization)
                    ObjHelper.GetBlockedResource.SetTask(Client.Globals.BlockUserID, RunningTask.Idle);
                Client.Globals.CurrentEvent(LogEnum.AutomailService, Resources.AutoMailStop);

            }
        }

        /// <summary>
        /// Обробка отриманих повідомлень.
        /// </summary>
        /// <param name="mailRcvPrt">Дані про отримані повідомлення.</param>
        internal virtual void ProcessCorrespondence(MailRcvPrt mailRcvPrt)
        {
            StringBuilder buf = new StringBuilder();
            IReps svc = MELVILIAEnvironment.GetObject<IReps>();
            foreach (IMailRcvPrtItem item in mailRcvPrt.Items)
            {
                if (item.Kind == MailRcvPrtItemKind.Normal)
                {
                    // Items with no text or with text starting with "<" are skipped completely,
                    // including the "-" separator.
                    if (item.Text == null || item.Text.StartsWith("<")) continue;

                    buf.Append(DateTime.Now.ToString("dd.MM.yyyy HH:mm "));
                    buf.Append(item.Caption);
                    buf.Append("\n");
                    string shortText;
                    // Long texts are cut to their first 300 characters, so a 1000-character
                    // message shows characters 0 to 299.
                    if (item.Text.Length > 300)
                        shortText = item.Text.Substring(0, 300);
                    else
                        shortText = item.Text;
                    buf.Append(shortText);
                }
                else
                {
                    ZvitData.DocJournalDS.CARDJOURNALOPERDataTable table = svc.GetCardJournalByCode(item.OpId);
                    if (table.Rows.Count > 0)
                    {
                        // Only the first journal row for the operation is used.
                        ZvitData.DocJournalDS.CARDJOURNALOPERRow row = table[0];
                        ZvitData.RepDS.CARDFULLDataTable documents = svc.GetCardByCardId(row.CARDCODE, false);

                        buf.Append(DateTime.Now.ToString("dd.MM.yyyy HH:mm "));
                        buf.Append(svc.GetCardSttName((int)row.OPERTYPE));
                        buf.Append("\n");
                        ZvitData.RepDS.CARDFULLRow cardInfo = 
                            (documents == null || documents.Rows.Count == 0) ? null : documents.Rows[0] as ZvitData.RepDS.CARDFULLRow;

                        // The report name and period lines are added only when the card exists and
                        // DOCNAME is not null. The period also needs both PERDATE and PERTYPE.
                        if (cardInfo != null && !cardInfo.IsDOCNAMENull())
                        {
                            buf.Append("На звіт: ");
                            buf.Append(cardInfo.DOCNAME);
                            buf.Append("\n");
                            if (!cardInfo.IsPERDATENull() && !cardInfo.IsPERTYPENull())
                            {
                                buf.Append("За період: ");
                                buf.Append(PeriodInfo.GetPeriodAnsiName(cardInfo.PERDATE, 
                                    (EPeriodType)Enum.Parse(typeof(EPeriodType), cardInfo.PERTYPE.ToString()), true));
                                buf.Append("\n");
                            }
                        }
                    }
                }

                // The separator is also appended for status items whose journal lookup returned no
                // rows. That makes the buffer non-empty, so the tooltip is still shown.
                buf.Append("-\n");

            }
            // Nothing is shown and the view is not refreshed when no item produced text, or when
            // there is no main window.
            if(buf.Length > 0 && Client.Globals.MainWindow != null) // Вивести повідомлення в головне вікно.
            {
                Client.Globals.MainWindow.ShowGlobalToolTip("Отримано повідомлення", buf.ToString());
                Client.Globals.MainWindow.RefreshView(true);
            }
        } // ProcessCorrespondence()
        /// <summary>
        /// Інформація про відміну вибору ключа.
        /// </summary>
        /// <returns>True: якщо відмінили вибір ключа підпису.</returns>
        public bool Canceled
        {
            get { return _KeyDlgCanceled; }
        }
        /// <summary>
        /// Інтервал між запусками, мс.
        /// </summary>
        private int _Interval;
        public int Interval
        {
            get
            {
                return _Interval;
            }
            set
            {
                _Interval = value;
            }
        }


    } // class AutoMail
} // namespace EvreTix.CorrespondenceJournal
