/*
 * Runs the automatic ERPN comparison for the firm in `_Ctx`, in up to three modes chosen by
 * `_Sett`: per past date, by list of earlier answers, and by risk answers. `Run` calls the modes
 * in that fixed order. `CompareForDate`, `CompareForList` and `CompareByRiskAnsw` each create
 * request documents and register them through `ObjHelper.GetGovQry`. Each then sends them through
 * `RepSender.SendDocumentList` to the address book entry `GovAddrBookId`, and deletes a request
 * when sending fails. `InitAfterCreate` must run before `Run`, since every mode reads `_Sett` and
 * `_Ctx`. Messages go through `OnSaveLogEvent`, and progress goes through `AddToProcessedCnt`,
 * which shares the counters `_ProcessedDatesCount` and `_AllDatesCount` with `Run`.
 */
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Transport;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PdfSharp.Pdf.Content.Objects;
using QRCoder;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Reflection.Emit;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Xml.Xsl;
using TXTextControl;
using ZvitInterface.RTFDoc;
using ZvitInterface;
using ZvitShared.Helpers;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using ZvitShared.Mechanics;
using Google.Apis.Util;
using ZvitShared.AutomaticProcessing.Settings;
using Argument = ZvitInterface.Argument;
using SubSystems = ZvitInterface.SubSystems;

namespace ZvitShared.AutomaticProcessing.Processors
{
    /// <summary>
    /// Обробник автопроцесса "Автоматична звірка з ЄРПН"
    /// </summary>
    public class AutoComparisonERPNProcItem : IAutoProcItem
    {
        /// <summary>
        /// Log category reported through `LogEnumName`; it starts as `AutomaticProcessEnum` and
        /// callers may replace it through the setter.
        /// </summary>
        private ZvitInterface.LogEnum _LogEnumName = ZvitInterface.LogEnum.AutomaticProcessEnum;
        /// <summary>
        /// Backing list for `ModifiedDocs`; this class only hands it out or replaces it through the
        /// property and never fills it itself.
        /// </summary>
        private List<IMailRcvModifiedItem> _ModifiedDocs = new List<IMailRcvModifiedItem>();

        /// <summary>
        /// Подія появи інформаційних повідомлень про роботу
        /// </summary>
        public event System.EventHandler<ZvitInterface.AutoProcessLoggerEventArgs> LoggerEvent;
        /// <summary>
        /// Подія оновлення статусу
        /// </summary>
        public event EventHandler<ZvitInterface.AutoProcessLoggerEventArgs> StatusEvent;
        /// <summary>
        /// Raised with a null sender, once at the start of `Run` with default arguments and then
        /// after each processed unit from `AddToProcessedCnt`.
        /// </summary>
        public event System.EventHandler<ZvitInterface.ProgressEventArgs> ProgressEvent;
                
        /// <summary>
        /// Запуск потоку з роботою автопроцесу
        /// </summary>
        /// <param name="stopImmediately">Функція, що показує чи не був примусово зупинений процес</param>
        /// <param name="receiveMailImmediately">Функція, що показує чи є завдання на примусове отримання пошти</param>
        public void Run(ProcStopImmediatelyEventHandler stopImmediately, ProcReceiveMailImmediatelyEventHandler receiveMailImmediately)
        {
            
            // Sends an initial progress notification with default arguments before the counters
            // are reset and the total is known.
            if (ProgressEvent != null)
            {
                ProgressEvent.Invoke(null, new ProgressEventArgs());
            }
            _ProcessedDatesCount = 0;
            // Total units of work: one per date in each enabled date mode plus one for the
            // risk-answer mode. With `CntSendForDate` 3, `CntSendForList` 2 and all three modes
            // on, the total is 3 + 2 + 1 = 6. `Cur` reaches `Max` only if no stop request cuts
            // `Run` short.
            _AllDatesCount = (_Sett.SendReqForDate ? _Sett.CntSendForDate : 0) + (_Sett.SendReqForList ? _Sett.CntSendForList : 0) + (_Sett.SendReqByAnsw ? 1 : 0);
            
            if (_Sett.SendReqForDate)
            {
                List<DateTime> dates = new List<DateTime>();
                // Builds the dates oldest first and never includes today. With a count of 3, the
                // list is Today-3, Today-2, Today-1. A count of zero or less gives an empty list,
                // so the mode does nothing and adds no progress.
                for (int i = _Sett.CntSendForDate; i > 0; i--)
                {
                    dates.Add(DateTime.Today.AddDays(-i));
                }
                foreach (var date in dates)
                {
                    // The stop check runs before each date. Returning here skips the remaining
                    // dates and both later modes, so progress stays below the total.
                    if (stopImmediately != null && stopImmediately(this)) return;
                    CompareForDate(date);
                    AddToProcessedCnt(1);
                }
            }
            if (_Sett.SendReqForList)
            {
                // Same date list as the per-date mode but sized by `CntSendForList`; the two modes
                // can cover different numbers of days.
                List<DateTime> dates = new List<DateTime>();
                for (int i = _Sett.CntSendForList; i > 0; i--)
                {
                    dates.Add(DateTime.Today.AddDays(-i));
                }
                foreach (var date in dates)
                {
                    if (stopImmediately != null && stopImmediately(this)) return;
                    CompareForList(date);
                    AddToProcessedCnt(1);
                }
            }
            if(_Sett.SendReqByAnsw)
            {
                // The risk-answer mode is a single unit, so it gets one stop check and one
                // progress step.
                if (stopImmediately != null && stopImmediately(this)) return;
                CompareByRiskAnsw();
                AddToProcessedCnt(1);
            }
        }

        /// <summary>
        /// Per-date mode: refreshes the registration counters for the one day, then walks the
        /// detail rows. For each row it decides whether to create a request, then registers it,
        /// sends it and marks the day through `UpdateCHKBYDATE`.
        /// </summary>
        private void CompareForDate(DateTime date)
        {
            ObjHelper.GetComparison.UpdateDocRegCounter(_Ctx.FirmCode, date, date);
            OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, null, $"Звірка на дату {date.ToShortDateString()}"));

            var dt = ObjHelper.GetComparison.GetRegStatCountersDetail(_Ctx.FirmCode, date, date);
            // An empty or missing detail table ends the day without creating anything or marking
            // the date.
            if (dt == null || dt.Rows.Count == 0)
            {
                return;
            }
            foreach (DataRow row in dt.Rows)
            {
                // Missing columns fall back to neutral values. A code of 0 means no request or
                // answer exists yet, and a missing fill mode becomes `RTFDocRoute.None`.
                var reqCode = row[REQCODE] != DBNull.Value ? Convert.ToInt64(row[REQCODE]) : 0;
                var answCode = row[ANSWERCODE] != DBNull.Value ? Convert.ToInt64(row[ANSWERCODE]) : 0;
                var cntActual = row[CNTACTUAL] != DBNull.Value ? Convert.ToBoolean(row[CNTACTUAL]) : false;
                var isFill = row[ISFILL] != DBNull.Value ? (RTFDocRoute)Convert.ToInt32(row[ISFILL]) : RTFDocRoute.None;

                DateTime? dateSnd = null;
                // `CHKBYDATE` holds when a per-date request was last sent; the row is treated as
                // never sent when it is `DBNull`.
                if (row[CHKBYDATE] != DBNull.Value)
                {
                    dateSnd = Convert.ToDateTime(row[CHKBYDATE]);
                }
                string errText = string.Empty;
                bool reSend = false;
                // A request already sent today or later is skipped, unless resending is enabled
                // and `SendAgainTimeInterval` hours have passed. With a send at 09:00 and an
                // interval of 3, resending is allowed from 12:00. When `SendAgainIsSet` is off,
                // such a row is always skipped. A send before today does not set `reSend`.
                if (dateSnd != null && dateSnd >= DateTime.Today)
                {
                    if (_Sett.SendAgainIsSet)
                    {
                        if (Convert.ToDateTime(dateSnd).AddHours(_Sett.SendAgainTimeInterval) <= DateTime.Now) reSend = true;
                    }
                    if (!reSend)
                    {
                        OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, String.Format(msgIsActual, msgTypeDate, date.ToShortDateString())));
                        continue;
                    }
                }
                long crdCode = 0;
                // A new request is created when the row has no request, or on a resend when no
                // answer has come yet. Fill mode `None` turns on both trailing flags, `All` only
                // the first and `Protocol` only the second. A `crdCode` of 0 after the call means
                // creation failed, and the error text is logged.
                if (reqCode == 0 || (reSend && answCode == 0))
                {
                    (crdCode, errText) = ObjHelper.GetReps.GetRequestByDate(date, _Ctx.FirmCode, _Ctx.IdUser, _Ctx.IsFirmJur, out errText,
                        false, isFill == RTFDocRoute.None || isFill == RTFDocRoute.All, isFill == RTFDocRoute.None || isFill == RTFDocRoute.Protocol);
                    if (crdCode != 0)
                        OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, crdCode, $"Створено запит на дату {date.ToShortDateString()}"));
                    else
                        OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, "Сталася помилка: " + errText));
                }
                else
                {
                    // An existing request without a resend condition counts as current
                    // information, so only the "actual" message is logged.
                    OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, String.Format(msgIsActual, msgTypeDate, date.ToShortDateString())));
                }

                if (crdCode != 0)
                {
                    // Looks up the form code passed to `InsertQry` for the new request; the
                    // request is registered and its date updated before any send attempt.
                    var naklType = ObjHelper.GetGovQry.GetCurrentFormCodeForType(1, _Ctx.IsFirmJur);
                    
                    ObjHelper.GetGovQry.InsertQry((int)_Ctx.FirmCode, ZFormPart.None, DateTime.Now, DateTime.Now, null, null, crdCode, null, naklType);
                    ObjHelper.GetGovQry.UpdateNaklAccDateReqInGovQry(crdCode);
                    
                    var addrBookId = _Sett.GovAddrBookId;
                    // Without a valid recipient the request stays created and registered but
                    // unsent, and the day is not marked by `UpdateCHKBYDATE`.
                    if (addrBookId <= 0)
                    {
                        OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, "Не може бути визначено отримувача інформаційної довідки"));
                    }
                    else
                    {
                        try
                        {
                            using (var impl = ObjHelper.GetReps.OpenDocument(crdCode, false))
                            {
                                // `SendDocumentList` receives a one-item list; a false result
                                // means the request was not sent.
                                if (RepSender.SendDocumentList(_Ctx, new List<ZDocumentImplData> { impl }, SubSystems.FlGovG1, addrBookId, ZFormPart.None))
                                {
                                    OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, crdCode, $"Запит підписано і відправлено "));
                                }
                                else
                                {
                                    // Releases the document's lock before deletion if it is still
                                    // held. Any error here is swallowed so the delete and query
                                    // cleanup below still run.
                                    try
                                    {
                                        var rstPropInfo = ObjHelper.GetReps.GetRstDocPropInfo(crdCode, (int)_Ctx.IdUser);
                                        if (rstPropInfo.IsBlocked)
                                        {
                                            MELVILIAEnvironment.GetObject<IBlockResource>().ReleaseResource(ObjHelper.GetBlockedResource.GetDocResourceID(crdCode));
                                        }
                                    }
                                    catch
                                    { }
                                    ObjHelper.GetReps.DeleteDocument(crdCode);
                                    ObjHelper.GetGovQry.DeleteQryByCardcode(crdCode);
                                    OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, null, "Запит не вдалося відправити"));
                                    // `continue` skips `UpdateCHKBYDATE`, so a failed send leaves
                                    // the day unmarked for this row.
                                    continue;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception while opening or sending is only logged; execution then
                            // reaches `UpdateCHKBYDATE`, so the day is still marked.
                            OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, "Сталася помилка: " + ex.ToString()));
                        }
                        // Records the per-date check for the day, passing the row's fill mode.
                        ObjHelper.GetComparison.UpdateCHKBYDATE(_Ctx.FirmCode, date, false, false, isFill);
                    }
                }
            }
        }

        /// <summary>
        /// List mode: refreshes counters for the day and collects answer codes from rows that have
        /// both a request and an answer but no actual counter. It creates follow-up requests from
        /// those answers in one batch call, then sends each one. Last, it marks every row of the
        /// day through `UpdateCHKBYLIST`.
        /// </summary>
        private void CompareForList(DateTime date)
        {
            ObjHelper.GetComparison.UpdateDocRegCounter(_Ctx.FirmCode, date, date);
            OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, null, $"Звірка на дату {date.ToShortDateString()}"));

            var dt = ObjHelper.GetComparison.GetRegStatCountersDetail(_Ctx.FirmCode, date, date);
            if(dt == null || dt.Rows.Count == 0)
            {
                return;
            }
            var codeList = new List<long>();
            foreach (DataRow row in dt.Rows)
            {
                var reqCode = row[REQCODE] != DBNull.Value ? Convert.ToInt64(row[REQCODE]) : 0;
                var answCode = row[ANSWERCODE] != DBNull.Value ? Convert.ToInt64(row[ANSWERCODE]) : 0;
                var cntActual = row[CNTACTUAL] != DBNull.Value ? Convert.ToBoolean(row[CNTACTUAL]) : false;

                DateTime? dateSnd = null;
                // `CHKBYLIST` is this mode's own send timestamp, separate from `CHKBYDATE`, so the
                // two modes track resends independently.
                if (row[CHKBYLIST] != DBNull.Value)
                {
                    dateSnd = Convert.ToDateTime(row[CHKBYLIST]);
                }
                bool reSend = false;
                // Same resend rule as the per-date mode: a send today is skipped unless resending
                // is enabled and the interval has passed.
                if (dateSnd != null && dateSnd >= DateTime.Today)
                {
                    if (_Sett.SendAgainIsSet)
                    {
                        if (Convert.ToDateTime(dateSnd).AddHours(_Sett.SendAgainTimeInterval) <= DateTime.Now) reSend = true;
                    }
                    if (!reSend)
                    {
                        OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, String.Format(msgIsActual, msgTypeList, date.ToShortDateString())));
                        continue;
                    }
                }

                // Only rows with both codes present and `CNTACTUAL` false qualify. Any other row,
                // including one that has a request but no answer yet, logs the "no information"
                // message.
                if (reqCode != 0 && answCode != 0 && !cntActual)
                {
                    codeList.Add(answCode);
                }
                else
                {
                    OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, String.Format(msgNoInfo, msgTypeList, date.ToShortDateString())));
                }
            }
            // With nothing eligible the method returns before the final loop, so no row is marked
            // by `UpdateCHKBYLIST`.
            if (!codeList.Any()) return;

            // One batch call turns all collected answer codes into new requests. It may return
            // several request codes, and an empty result also ends the method without marking
            // rows.
            var newCodeList = ObjHelper.GetReps.GetRequestByExistReqAnswer(codeList, _Ctx.FirmCode, _Ctx.IdUser, _Ctx.IsFirmJur);
            
            if (!newCodeList.Any()) return;
            // All creations are logged first; registering and sending follow in a separate loop.
            foreach (var crdCode in newCodeList)
            {
                OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, crdCode, $"Створено запит за списком "));
            }
            foreach (var crdCode in newCodeList)
            {
                // Each new request is registered with the current form code before it is sent.
                var naklType = ObjHelper.GetGovQry.GetCurrentFormCodeForType(1, _Ctx.IsFirmJur); ;

                ObjHelper.GetGovQry.InsertQry((int)_Ctx.FirmCode, ZFormPart.None, DateTime.Now, DateTime.Now, null, null, crdCode, null, naklType);
                ObjHelper.GetGovQry.UpdateNaklAccDateReqInGovQry(crdCode);

                var addrBookId = _Sett.GovAddrBookId;
                if (addrBookId <= 0)
                {
                    OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, "Не може бути визначено отримувача інформаційної довідки"));
                }
                else
                {
                    try
                    {
                        using (var impl = ObjHelper.GetReps.OpenDocument(crdCode, false))
                        {
                            if (RepSender.SendDocumentList(_Ctx, new List<ZDocumentImplData> { impl }, SubSystems.FlGovG1, addrBookId, ZFormPart.None))
                            {
                                OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, crdCode, $"Запит підписано і відправлено "));
                            }
                            else
                            {
                                try
                                {
                                    var rstPropInfo = ObjHelper.GetReps.GetRstDocPropInfo(crdCode, (int)_Ctx.IdUser);
                                    if (rstPropInfo.IsBlocked)
                                    {
                                        MELVILIAEnvironment.GetObject<IBlockResource>().ReleaseResource(ObjHelper.GetBlockedResource.GetDocResourceID(crdCode));
                                    }
                                }
                                catch
                                { }
                                ObjHelper.GetReps.DeleteDocument(crdCode);
                                ObjHelper.GetGovQry.DeleteQryByCardcode(crdCode);
                                OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, null, "Запит не вдалося відправити"));
                                // `continue` moves on to the next request code; a failed send here
                                // does not stop the rows from being marked at the end.
                                continue;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from opening or sending one request are logged, and the loop
                        // continues with the next code.
                        OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, "Сталася помилка: " + ex.ToString()));
                    }
                }
            }
                
            // Marks every row of the day, including rows skipped earlier as current. Each row uses
            // its own fill mode, defaulting to `None` when the column is `DBNull`.
            foreach (DataRow row in dt.Rows)
            {
                var isFill = row[ISFILL] != DBNull.Value ? (RTFDocRoute)Convert.ToInt32(row[ISFILL]) : RTFDocRoute.None;
                ObjHelper.GetComparison.UpdateCHKBYLIST(_Ctx.FirmCode, date, false, false, isFill);
            }
        }

        /// <summary>
        /// Risk-answer mode: takes the risk answers in the configured date range that have no
        /// invoice and builds one request from them. It registers the request and sends it,
        /// deleting it if sending fails.
        /// </summary>
        private void CompareByRiskAnsw()
        {
            // An unset start becomes one day after `DateTime.MinValue`, and an unset end one day
            // before `DateTime.MaxValue`. A set end is moved to the next midnight, so an end date
            // of the 15th gives the 16th 00:00. That shifted value is also the date shown in the
            // creation log message.
            DateTime dateBeg = !_Sett.UseDateBeg ? DateTime.MinValue.AddDays(1) : _Sett.RstStartDate.Date;
            DateTime dateEnd = !_Sett.UseDateEnd ? DateTime.MaxValue.AddDays(-1) : _Sett.RstEndDate.Date.AddDays(1);

            OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, null, $"Звірка з дати {dateBeg} по дату {dateEnd}"));
            string errText = string.Empty;
            long crdCode = 0;

            // Gets the risk answers for the range and passes them to request creation; `errText`
            // is filled but not logged in this method.
            List<long> answers = ObjHelper.GetReps.GetRiskAnswWithoutNakl(_Ctx.FirmCode, dateBeg, dateEnd);
            (_, errText, crdCode) = ObjHelper.GetReps.GetRequestNaklRegInDPAByRiskAnsw(answers, _Ctx.FirmCode, _Ctx.IsFirmJur, _Ctx.IdUser, out errText, false, true);
            // A zero card code means no request was created, and the method returns without a log
            // entry.
            if (crdCode == 0) return;
            OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, crdCode, $"Створено запит на дату {dateEnd.ToShortDateString()}"));

            var naklType = ObjHelper.GetGovQry.GetCurrentFormCodeForType(1, _Ctx.IsFirmJur);
            ObjHelper.GetGovQry.InsertQry((int)_Ctx.FirmCode, ZFormPart.None, DateTime.Now, DateTime.Now, null, null, crdCode, null, naklType);
            ObjHelper.GetGovQry.UpdateNaklAccDateReqInGovQry(crdCode);
            var addrBookId = _Sett.GovAddrBookId;
            // Unlike the date and list modes, a missing recipient ends the method here, leaving
            // the created request registered but unsent.
            if (addrBookId <= 0)
            {
                OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, "Не може бути визначено отримувача інформаційної довідки"));
                return;
            }

            try
            {
                using (var impl = ObjHelper.GetReps.OpenDocument(crdCode, false))
                {
                    if (RepSender.SendDocumentList(_Ctx, new List<ZDocumentImplData> { impl }, SubSystems.FlGovG1, addrBookId, ZFormPart.None))
                    {
                        OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, crdCode, $"Запит підписано і відправлено "));
                    }
                    else
                    {
                        // Lock release errors are swallowed so the document and its query record
                        // are still deleted after a failed send.
                        try
                        {
                            var rstPropInfo = ObjHelper.GetReps.GetRstDocPropInfo(crdCode, (int)_Ctx.IdUser);
                            if (rstPropInfo.IsBlocked)
                            {
                                MELVILIAEnvironment.GetObject<IBlockResource>().ReleaseResource(ObjHelper.GetBlockedResource.GetDocResourceID(crdCode));
                            }
                        }
                        catch
                        { }
                        ObjHelper.GetReps.DeleteDocument(crdCode);
                        ObjHelper.GetGovQry.DeleteQryByCardcode(crdCode);
                        OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, null, "Запит не вдалося відправити"));
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, "Сталася помилка: " + ex.ToString()));
            }
        }

        /// <summary>
        /// Ініціалізація після створення обробника
        /// </summary>
        /// <param name="monitorType">Тип вікна моніторингу</param>
        /// <param name="sett">Налаштування автопроцесу</param>
        /// <param name="context">Контекст</param>
        public void InitAfterCreate(Type monitorType, ZvitShared.AutomaticProcessing.Settings.AutoProcItemSettBase sett, Ctx context)
        {
            // Must be called before `Run`. The direct cast throws `InvalidCastException` when
            // `sett` is a settings object of another type.
            _MonitorType = monitorType;
            _Sett = (ZvitShared.AutomaticProcessing.Settings.AutoComparisonERPN)sett;
            _Ctx = context;
        }
        private ZvitShared.AutomaticProcessing.Settings.AutoComparisonERPN _Sett;
        private Type _MonitorType;
        /// <summary>
        /// Контекст
        /// </summary>
        private Ctx _Ctx;

        /// <summary>
        /// Returns the same settings object stored by `InitAfterCreate`, typed as the base class.
        /// </summary>
        public ZvitShared.AutomaticProcessing.Settings.AutoProcItemSettBase Settings
        {
            get { return _Sett; }
        }
        /// <summary>
        /// Выполнить предварительные действия перед стартом
        /// </summary>
        public PreStartResult PreStartAndGatherSignNeeds()
        {
            // Asks for signing in the `Naklad` subsystem, with stamp-only signing not allowed.
            return new PreStartResult()
            {
                SignSubSys = new List<ZFormPartSubSys>() { ZFormPartSubSys.Naklad },
                CanUseStampOnly = false
            };
        }
        /// <summary>
        /// Виконати необхідні дії перед запуском у форматі синхроннної операції 
        /// (інормація для потоку автопроцесу, наприклад якщо операція визначена як 
        /// забаронена, то запуск потоку автопроцесу виконуватись не буде 
        /// та буде вилана інформація про це користувачу)
        /// </summary>
        /// <returns></returns>
        public bool PreStart()
        {
            // Always returns true, so this processor never blocks its own start.
            return true;
        }

        /// <summary>
        /// The setter replaces the whole list object rather than copying items into it.
        /// </summary>
        public List<IMailRcvModifiedItem> ModifiedDocs //Список вихідних звітів, які були відмінені (необхідний для всіх об'єктів з типами DocReq та DocAnsw)
        {
            get { return _ModifiedDocs; }
            set { _ModifiedDocs = value; }
        }
                
        /// <summary>
        /// Тип вікна моніторингу
        /// </summary>
        public Type MonitorType
        {
            // Set only by `InitAfterCreate`; null until then.
            get { return _MonitorType; }
        }

        /// <summary>
        /// Чи потрібно обновляти вікно моніторингу
        /// </summary>
        public bool NeedRefreshMonitor
        {
            get
            {
                // Always true, so the monitor is refreshed after each run.
                return true;
            }
        }

        /// <summary>
        /// Назва члену класу Enum з форми "Наявність запиту на формування та відправлення інформаційної довідки з ЄРПН".
        /// </summary>
        public ZvitInterface.LogEnum LogEnumName
        {
            get { return _LogEnumName; }
            set { _LogEnumName = value; }
        }
        #region Допоміжні методи

        /// <summary>
        /// Сохранить изменения информации в хранилище
        /// </summary>
        /// <param name="procItem">Экземпляр обработчика</param>
        /// <param name="args">Информация о возникшей ошибке</param>
        public void OnSaveLogEvent(IAutoProcItem procItem, AutoProcessLoggerEventArgs args)
        {
            // Null arguments are ignored. Otherwise subscribers get the arguments first, and the
            // debug log gets a prefixed copy only when the message text is not empty.
            if (procItem == null || args == null)
            {
                return;
            }

            if (LoggerEvent != null)
            {
                LoggerEvent(procItem, args);
            }
            if (!string.IsNullOrEmpty(args.Text))
            {
                Logger.LogDebug(nameof(AutoComparisonERPNProcItem) + "." + nameof(OnSaveLogEvent), "Автоматична звірка з ЄРПН" + "#" + args.Text);

            }
        }

        /// <summary>
        /// Событие изменение статуса индикаторов
        /// <param name="procItem">Экземпляр обработчика</param>
        /// <param name="args">Информация о возникшей ошибке</param>
        /// </summary>
        public void OnUpdateStatusEvent(IAutoProcItem procItem, AutoProcessLoggerEventArgs args)
        {
            // Forwards status changes to subscribers of `StatusEvent` only; unlike
            // `OnSaveLogEvent`, nothing goes to the debug log.
            if (procItem == null || args == null)
            {
                return;
            }

            if (StatusEvent != null)
            {
                StatusEvent(procItem, args);
            }
        }
        #endregion


        /// <summary>
        /// Adds to the running count and reports it against the total computed at the start of
        /// `Run`, with a null sender.
        /// </summary>
        public void AddToProcessedCnt(int cnt)
        {
            _ProcessedDatesCount += cnt;
            if (ProgressEvent != null)
            {
                ProgressEvent.Invoke(null, new ProgressEventArgs { Cur = _ProcessedDatesCount, Max = _AllDatesCount });
            }
        }
        /// <summary>
        /// Reset to zero at the start of each `Run`; `_AllDatesCount` is recomputed at the same
        /// point.
        /// </summary>
        private int _ProcessedDatesCount;
        private int _AllDatesCount;

        /// <summary>
        /// Column names read from the table returned by `GetRegStatCountersDetail`.
        /// </summary>
        private const string REQCODE = "REQCODE";
        private const string ANSWERCODE = "ANSWERCODE";
        private const string CNTACTUAL = "CNTACTUAL";
        private const string CHKBYDATE = "CHKBYDATE";
        private const string CHKBYLIST = "CHKBYLIST";
        private const string ISFILL = "ISFILL";

        /// <summary>
        /// Format strings: `{0}` takes the request type text `msgTypeDate` or `msgTypeList`, and
        /// `{1}` takes the short date.
        /// </summary>
        private const string msgIsActual = "Запит типу '{0}' за дату {1} не було сформовано та відправлено по причині наявності актуальної інформації по вибраним параметрам";
        private const string msgNoInfo = "Запит типу '{0}' за дату {1} не було сформовано та відправлено по причині відсутності інформації для формування запиту";
        private const string msgTypeDate = "На дату";
        private const string msgTypeList = "За списком";

    }
}
