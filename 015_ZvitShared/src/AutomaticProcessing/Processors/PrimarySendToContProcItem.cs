/*
 * Sends outgoing documents to counterparties automatically. Tax-invoice-type documents, other
 * primary documents and pending answers each go through a separate method. Run builds the list of
 * send methods from the configured document types and calls each one as a top-level pass. Each
 * document pipeline selects documents from the database, drops those rejected by the partner check
 * or locked elsewhere, and splits the rest round-robin across worker threads. It then calls itself
 * again until nothing new is selected or the stop callback fires. Workers filter their share,
 * signal readiness and wait on one shared event, so the total is logged before any document is
 * sent. The counters are shared between threads and reset for each send method, and
 * InitAfterCreate must supply the settings and context before any other member runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZvitInterface;
using System.Threading;
using MELVILIA.Config;
using MELVILIA.Document;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;
using ZvitShared.Client;
using ZvitShared.Mechanics;
using ZvitShared.MailFiltering;
using ZvitShared.MailFiltering.Filters;
using DFXchgCode = ZvitInterface.DocFlow.DFXchgCode;
using IDFDocs = ZvitDocFlowInterface.Rst.IDFDocs;
using RTFDoc = ZvitInterface.RTFDoc;

namespace ZvitShared.AutomaticProcessing.Processors
{
    /// <summary>
    /// Клас від IAutoProcItem для автоматичної відправки первинних документів контрагенту
    /// </summary>
    public partial class PrimarySendToContProcItem : IAutoProcItem
    {
        /// <summary>
        /// Raised by OnSaveLogEvent with this object as sender. Worker threads raise it too, so
        /// handlers can be called from several threads at once.
        /// </summary>
        public event EventHandler<AutoProcessLoggerEventArgs> LoggerEvent;

        /// <summary>
        /// Виклик події по збереженню логу, який спричинен цим об'єктом
        /// </summary>
        /// <param name="procItem"></param>
        /// <param name="args"></param>
        public void OnSaveLogEvent(IAutoProcItem procItem, AutoProcessLoggerEventArgs args)
        {
            // The procItem argument is ignored; the sender is always this instance, unlike
            // OnUpdateStatusEvent, which forwards procItem.
            OnSaveLogEvent(args);
        }

        /// <summary>
        /// Виклик події по збереженню логу, який спричинен цим об'єктом
        /// </summary>
        /// <param name="args"></param>
        public void OnSaveLogEvent(AutoProcessLoggerEventArgs args)
        {
            // A null args is dropped silently, so callers need no null check before logging.
            if (args is null) return;
            LoggerEvent?.Invoke(this, args);
        }

        /// <summary>
        /// Виклик події по збереженню атрибутів, який спричинкн цим об'єктом
        /// </summary>
        /// <param name="procItem"></param>
        /// <param name="args"></param>
        public void OnUpdateStatusEvent(IAutoProcItem procItem, AutoProcessLoggerEventArgs args)
        {
            // Both arguments must be non-null or nothing is raised. The supplied procItem, not
            // this instance, becomes the event sender.
            if (procItem is null || args is null) return;
            StatusEvent?.Invoke(procItem, args);
        }

        public event EventHandler<AutoProcessLoggerEventArgs> StatusEvent;
        private event EventHandler<AutoProcessLoggerEventArgs> _StatusEventInt;
        private void OnStatusEventInternal(object sender, AutoProcessLoggerEventArgs args)
        {
        }

        /// <summary>
        /// Raised with a null sender. The pipelines first raise it with only Max set, then workers
        /// raise it with Cur and Max as documents finish, from their own threads.
        /// </summary>
        public event EventHandler<ProgressEventArgs> ProgressEvent;

        /// <summary>
        /// Passed, cast to int, to every AddRejectedDoc call and to PartnerChecker, so rejected
        /// documents are recorded under this tracker name.
        /// </summary>
        private LogEnum _LogEnumName = LogEnum.AutoSendToContInvoice;
        /// <summary>
        /// Назва трекера для умовних логів. Ця назва призначається програмою автоматично при визначенні трекера.
        /// </summary>
        public LogEnum LogEnumName 
        { 
            get { return this._LogEnumName; }
            set { this._LogEnumName = value; }
        }

        /// <summary>
        /// Set in InitAfterCreate by a direct cast, so a settings object of any other type throws
        /// InvalidCastException there. UseOnlyStampKey on it is overwritten by
        /// PreStartAndGatherSignNeeds.
        /// </summary>
        AutoSendToContSett _Sett;

        public AutoProcItemSettBase Settings
        {
            get { return _Sett; }
        }

        Type _MonitorType;
        public Type MonitorType
        {
            get { return _MonitorType; }
        }

        Ctx _Ctx;

        /// <summary>
        /// Enumerated in PreStartAndGatherSignNeeds to look up, by group number, whether each
        /// configured status group allows split signing.
        /// </summary>
        NaklStatusNav SttNav = new NaklStatusNav(false);

        public bool NeedRefreshMonitor
        {
            get { return true; }
        }

        /// <summary>
        /// Expected total for the current send method, used as the progress maximum and in the
        /// total-count log. It is set from a count query or the selected list, and raised whenever
        /// _AllDocsSelected grows past it.
        /// </summary>
        int _AllDocCnt = 0;
        /// <summary>
        /// Running sum of documents selected across the top-level pass and all repeat passes of one
        /// send method. Example: a count query of 50 followed by passes of 40 and 20 gives 60, so
        /// _AllDocCnt becomes 60.
        /// </summary>
        int _AllDocsSelected = 0;
        /// <summary>
        /// Incremented with Interlocked by worker threads on each successful send and reported in
        /// the final summary of the top-level pass.
        /// </summary>
        int _SentDocCnt = 0;
        /// <summary>
        /// Incremented with Interlocked by workers for each finished or filtered document, and used
        /// as the current progress value.
        /// </summary>
        int _Processed = 0;
        /// <summary>
        /// Together with _LastCardCodeNakl and _DocsCountNakl, this forms a fingerprint of the
        /// previous tax-invoice batch (count, first code, last code). A repeat pass that selects an
        /// identical batch stops the recursion. These fields are not reset between send methods.
        /// </summary>
        long _FirstCardCodeNakl = 0;
        long _LastCardCodeNakl = 0;
        long _DocsCountNakl = 0;
        /// <summary>
        /// The same three-value fingerprint for the primary-document pipeline, checked both before
        /// and after the partner check on repeat passes.
        /// </summary>
        long _FirstCardCodePrimary = 0;
        long _LastCardCodePrimary = 0;
        long _DocsCountPrimary = 0;
        /// <summary>
        /// Filled in Run only when services are not embedded, and passed to the send services only
        /// when they report that keys for the firm are not uploaded. In embedded mode it stays
        /// null.
        /// </summary>
        List<SendingKey> _Keys;

        /// <summary>
        /// Maps a partner EDRPOU to a license end date. PreStart replaces it, and worker threads
        /// only read it, so it must be loaded before Run.
        /// </summary>
        private Dictionary<string, DateTime> _PartnLicDates = new Dictionary<string, DateTime>();

        /// <summary>
        /// Decides in both workers whether send services are created in-process or obtained from
        /// the service pool provider. Run sets it.
        /// </summary>
        bool _EmbedServices;

        /// <summary>
        /// Must be called first. Run, PreStart and the pipelines all dereference _Sett and _Ctx
        /// without null checks.
        /// </summary>
        public void InitAfterCreate(Type monitorType, AutoProcItemSettBase sett, Ctx context)
        {
            _MonitorType = monitorType;
            _Sett = (AutoSendToContSett)sett;
            _Ctx = context;
        }

        public bool PreStart()
        {
            // Loads the license dates for the context firm so that the PartWithActualLicOnly
            // filter in both workers has data. It always returns true.
            _PartnLicDates = ObjHelper.GetPartner.GetPartnerLicStates(_Ctx.FirmCode);
            return true;
        }

        /// <summary>
        /// Method for getting signs gathered from document part infos
        /// and parse it to get valuable results
        /// </summary>
        /// <returns></returns>
        public PreStartResult PreStartAndGatherSignNeeds()
        {
            // Decides whether the stamp key alone is enough. It stays true only if every
            // configured status group that SttNav knows allows split signing. Example: with groups
            // {1,3}, if group 3 disallows split signing the result is false. A null group list
            // gives false. An empty, non-null list matches nothing and leaves it true.
            var ti_keys = _Sett.IncludedDocStatusGroups;
            bool use_only_stamp = true;
            if (ti_keys == null)
            {
                use_only_stamp = false;
            }
            else
            {
                foreach (NaklSndStatusGroup nssg in SttNav)
                {
                    if (ti_keys.Contains(nssg.Num))
                    {
                        if (!nssg.CanUseForSplittedSigning)
                        {
                            use_only_stamp = false;
                            break;
                        }
                    }
                }
            }

            // Written back into the settings. Workers read it to reject documents whose ERPN flag
            // would have to be set, and to skip setting that flag.
            _Sett.UseOnlyStampKey = use_only_stamp;
            // The DocTypes property is read as comma-separated numeric SDoc codes, and empty
            // entries are dropped. Example: "3,7" yields two form parts. Each code goes through
            // Convert.ToInt16, so a non-numeric entry throws. With no entries SignSubSys is null,
            // not an empty list.
            var dt_keys = _Sett.GetPropValue("DocTypes").ToString().Split("," .ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            List<ZFormPartSubSys> part_list = null;
            if (dt_keys.Length > 0)
            {
                part_list = new List<ZFormPartSubSys>();
                foreach (var key in dt_keys)
                {
                    var part_key = SignSettHelper.GetFormPartForSDocType((SDoc)Convert.ToInt16(key));
                    part_list.Add(part_key);
                }
            }
            return new PreStartResult() { SignSubSys = part_list, CanUseStampOnly = use_only_stamp };
        }

        /// <summary>
        /// Запуск обробки.
        /// </summary>
        public void Run(ProcStopImmediatelyEventHandler stopImmediately, ProcReceiveMailImmediatelyEventHandler receiveMailImmediately)
        {
            // Services run embedded when the global config says so, when the provider is
            // local-only on a client, or when the context is a local auto-process. This choice
            // decides how keys reach the send services below.
            _EmbedServices = ObjHelper.GetGlobalConfig.IsEmbeddedFB
                || (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.OnlyLocal && MELVILIA.Config.MELVILIAEnvironment.IsClient) || Ctx.IsLocalAutoProc;
            if (_EmbedServices)
            {
                // In embedded mode the context keys are copied into the detached context cache for
                // this firm and user, where the in-process services can reach them.
                Helpers.CtxDetached.GetInstance(_Ctx.FirmCode, _Ctx.IdUser, _Ctx.UseOCSP_TSP, _Ctx.UseGovTSP, _Ctx.PrintDocRek, _Ctx).KeysCache.Put(_Ctx.KeysCache.ToList());
            }
            else
            {
                // Otherwise each cached certificate is repacked into a SendingKey. The workers
                // pass this list to remote services only when those services lack uploaded keys.
                _Keys = new List<SendingKey>();
                foreach (CertSk key in _Ctx.KeysCache)
                {
                    _Keys.Add(new SendingKey() { Appointment = key.CertAppointment, Serial = key.Serial, SkBody = key.Sk, Token = key.Token, SkPwd = key.Pwd, Code = key.CertCode });
                }
            }
            _StatusEventInt = OnStatusEventInternal;
            // Reports a start state with default progress values before any send method runs.
            ProgressEvent?.Invoke(null, new ProgressEventArgs());
            // The stop callback is checked before each method, and the counters are zeroed so each
            // method reports its own totals. Each method gets topCall true, which enables its
            // start, total and summary log entries.
            foreach (ProcessSendEventHandler psethr in SendMethods)
            {
                if (stopImmediately(this)) return;
                _AllDocCnt = 0;
                _AllDocsSelected = 0;
                _SentDocCnt = 0;
                _Processed = 0;
                psethr(stopImmediately, true);
            }
        }

        /// <summary>
        /// Методи відправки документів
        /// </summary>
        protected virtual ArrayList SendMethods
        {
            get
            {
                // The delegates are ordered by the first configured type that routes to them, and
                // the answer method always comes last. Example: [non-tax type, NAKLREG] gives
                // primary, then tax-invoice, then answers.
                ArrayList array = new ArrayList();
                List<SDoc> docs = _Sett.DocTypesList;
                // An empty configured list falls back to the document-type reference rows. If that
                // is also empty, both document pipelines are added.
                if (docs.Count == 0)
                    docs = DefaultDocTypes;

                ProcessSendEventHandler psendnakl = new ProcessSendEventHandler(ProcessSendNaklToContractor);
                ProcessSendEventHandler psendprimary = new ProcessSendEventHandler(ProcessSendPrimaryToContractor);

                // Add2 and Add2KVED are not among the types checked below, so on their own they
                // only add the primary method. The tax-invoice method includes them in its filter
                // when it runs.
                if (docs.Count == 0)
                {
                    array.Add(psendnakl);
                    array.Add(psendprimary);
                }
                else
                {
                    foreach (var doc in docs)
                    {
                        // Tax-invoice types route to the tax-invoice method, which is added only
                        // once.
                        if (doc == SDoc.NAKLRET || doc == SDoc.NAKLREG || doc == SDoc.D2 || doc == SDoc.D2ZM ||
                            doc == SDoc.NAKLEXCISE || doc == SDoc.NAKLEXCISEREG || doc == SDoc.NAKLCORREXCISE || doc == SDoc.NAKLCORREXCISEREG ||
                            doc == SDoc.NAKLCORRECT || doc == SDoc.NAKLCORRECTRET)
                        {
                            if (!array.Contains(psendnakl))
                            {
                                array.Add(psendnakl);
                            }
                            continue;
                        }
                        if (!array.Contains(psendprimary))
                            array.Add(psendprimary);
                    }
                }
                // Answers are always sent, whatever document types are configured.
                array.Add(new ProcessSendEventHandler(ProcessSendResponses));
                return array;
            }
        }

        /// <summary>
        /// Метод відправки відповідей.
        /// </summary>
        /// <param name="stopImmediately">Перевіряється завжди при обробці потоків. Якщо за посиланням є true - обробка припиняється.</param>
        /// <param name="topCall">Ознака першого запуску.</param>
        private void ProcessSendResponses(ProcStopImmediatelyEventHandler stopImmediately, bool topCall)
        {
            RTFDoc.IRTFs irtfs = ObjHelper.GetRTFs;
            // Picks documents with uncompleted answers in the configured range. When the start
            // date equals the end date the upper bound moves forward one day. Example: start and
            // end both the 10th become the 10th to the 11th.
            DataTable dt1 = irtfs.GetDocumentsWithUncompletedAnswers(_Ctx.FirmCode, _Sett.RstStartDate, _Sett.RstStartDate == _Sett.RstEndDate ? _Sett.RstEndDate.AddDays(1) : _Sett.RstEndDate); // Масив кодов карточек
            foreach (DataRow row in dt1.Rows)
            {
                // The NAKL column chooses the tax-invoice answer path. An IMPORTED value of 1 sets
                // isAnnulled, which selects the annul status variants in both paths.
                bool isNakl = Convert.ToInt16(row["NAKL"]) == 1;
                var cCode = Convert.ToInt64(row["CARDCODE"]);
                var isAnnulled = Convert.ToInt16(row["IMPORTED"]) == 1;
                // Collects the send messages. When the send fails, its first entry gives the
                // logged reason.
                var proto = new RTFDoc.SendProto();
                bool ok = false;
                if (isNakl)
                {
                    ok = NaklMailFilter.SendRPL(_Ctx, null, new List<long> { cCode }, isAnnulled, " ", null, true, proto);
                }
                else
                {
                    RtfRpl RtfRPL = new RtfRpl(_Ctx);
                    Dictionary<long, Mechanics.Mailer.SendResult> dict;
                    // Non-tax documents are answered through RtfRpl with DoveFailedAnnul or
                    // DoveFailed, depending on isAnnulled.
                    ok = RtfRPL.SendRTFRpl(new List<long> { cCode }, isAnnulled ? DocSendStt.DoveFailedAnnul : DocSendStt.DoveFailed, " ", true, proto, out dict);
                }
                if (ok)
                {
                    RTFDoc.IRTFs ircode = ObjHelper.GetRtfDoc;
                    SDoc sdoc = ircode.GetSDocType(cCode);
                    // For annulment answer documents, a successful send also restores the initial
                    // status of the document from the cancellation document, using the same
                    // annul-dependent status.
                    if (sdoc == SDoc.AnnulationSnsAns)
                    {
                        ircode.SetInitialDocStatusFromCancelationDoc(cCode, isAnnulled ? DocSendStt.DoveFailedAnnul : DocSendStt.DoveFailed, _Ctx.FirmCode, _Ctx.UserLogin);
                    }
                    OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, cCode, $"Відправлено відповідь за документом «{ObjHelper.GetRTFs.GetDocName(cCode)}»"));
                }
                else if (proto.Count > 0)
                {
                    OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, cCode,
                        $"Відповідь за документом «{ObjHelper.GetRTFs.GetDocName(cCode)}» не було відправлено. Причина: " +
                        proto[0].Message));
                }

                // The stop callback is checked only after each row is fully handled, so the
                // current answer always completes.
                if (stopImmediately(this))
                    return;
            }
        }

        /// <summary>
        /// Метод відправки ПН контрагенту
        /// </summary>
        /// <param name="stopImmediately"></param>
        /// <param name="topCall"></param>
        protected virtual void ProcessSendNaklToContractor(ProcStopImmediatelyEventHandler stopImmediately, bool topCall)
        {
            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractor", "Початок відправки");
            RTFDoc.PrimaryDocInfoList autoProcDocs = null;
            RTFDoc.PrimaryDocInfoList metroAdd2Docs = null;
            RTFDoc.PrimaryDocInfoList tmpAutoProcDocs = null;
            RTFDoc.RTFGalsaRixParams rstParams = CreateRstNaklParamsForContractor();

            // Keeps only the twelve tax-invoice-related types, which here include Add2 and
            // Add2KVED. If none of them is configured, autoProcDocs stays null and the method
            // returns at the empty check below.
            var tlist = new List<SDoc>();
            foreach (var doc in _Sett.DocTypesList.Count > 0 ? _Sett.DocTypesList : DefaultDocTypes)
            {
                if (doc == SDoc.NAKLRET || doc == SDoc.NAKLREG || doc == SDoc.D2 || doc == SDoc.D2ZM ||
                    doc == SDoc.NAKLEXCISE || doc == SDoc.NAKLEXCISEREG || doc == SDoc.NAKLCORREXCISE || doc == SDoc.NAKLCORREXCISEREG ||
                    doc == SDoc.NAKLCORRECT || doc == SDoc.NAKLCORRECTRET || doc == SDoc.Add2 || doc == SDoc.Add2KVED)
                {
                    tlist.Add(doc);
                }
            }
            int res_ndocs = 0;
            if (tlist.Count > 0)
            {
                // інвалідація кешу (необхідна при роботі десктоп-клієнта та фоновим процесом AP)
                ObjHelper.GetNakl.InvalidateCachedNaklData();

                // The filter list is set before every query below, so the excise copy, Add2 and
                // main selections all use the same type set.
                rstParams.DocTypeFilterList = tlist;
                // With CreateExciseSecondCopy on and any excise type selected, each excise
                // document returned by GetExciseDocsForAutoCopy is copied into the period that
                // starts on the first of its document month. The copy gets COP and CCOP set to 2
                // and the RNUM of the source, then it is saved, closed and added to in-process
                // handling. Example: a document dated 17 March is copied into the period starting
                // 1 March.
                if (_Sett.CreateExciseSecondCopy)
                {
                    if (tlist.Contains(SDoc.NAKLEXCISE) || tlist.Contains(SDoc.NAKLEXCISEREG) || tlist.Contains(SDoc.NAKLCORREXCISE) || tlist.Contains(SDoc.NAKLCORREXCISEREG))
                    {
                        Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractor", "Початок копіювання акцизних документів");
                         RTFDoc.PrimaryDocInfoList _ExciseDocsForAutoCopy = ObjHelper.GetRTFs.GetExciseDocsForAutoCopy(rstParams);
                         foreach (RTFDoc.PrimaryDocInfo docInfo in _ExciseDocsForAutoCopy)
                         {
                             ZDocumentImplData document = new ZDocumentImplData();
                             document.FCardCode = docInfo.Code;
                             var perdate = new DateTime(docInfo.DocDate.Value.Year, docInfo.DocDate.Value.Month, 1);
                             ZDocumentImplData documentData = ObjHelper.GetReps.CopyAllDocuments(document, default, perdate, default, (int)_Ctx.IdUser);
                             VisualDocument visualDocument = documentData.GetDocumentInstance();
                             visualDocument.SetValue("COP", 2);
                             visualDocument.SetValue("CCOP", 2);
                             visualDocument.SetValue("RNUM", ObjHelper.GetNakl.GetExciseDpaRnByCardCode(docInfo.Code, docInfo.SDoc));
                             ObjHelper.GetReps.Save(documentData);
                             ObjHelper.GetReps.CloseDocument(documentData.FCardCode);
                             MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitDocFlowInterface.Rst.IDFDocs>().DirectAddToInProc(documentData.FCardCode, rstParams.IDOrg, 2, 0);
                         }
                        Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractor", $"Завершено копіювання акцизних документів, створено копій {_ExciseDocsForAutoCopy?.Count}");
                    }
                }

                // The Add2 lists are fetched only when the option is on and NAKLREG is among the
                // types. The first call fills metroAdd2Docs, and the other two calls are combined
                // into tmpAutoProcDocs.
                if (_Sett.GetAdd2ByMetroRules && tlist.Contains(SDoc.NAKLREG))
                {
                    metroAdd2Docs = ObjHelper.GetRtfDoc.GetAdd2DocsByMetroRules(rstParams, _Sett.Add2CorrReason, false, true);
                    tmpAutoProcDocs = ObjHelper.GetRtfDoc.GetAdd2DocsByMetroRules(rstParams, _Sett.Add2CorrReason, true);
                    tmpAutoProcDocs.AddRange(ObjHelper.GetRtfDoc.GetAdd2DocsByMetroRules(rstParams, _Sett.Add2CorrReason));
                }

                RTFDoc.PrimaryDocInfoList docs = ObjHelper.GetRtfDoc.GetDocsForAutoProc(rstParams);
                Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractor", $"З БД відібрано {docs?.Count} документів");
                // When the first Add2 list is non-empty, docs not already in it are appended to
                // the combined Add2 list, which then becomes the working list. If the first list
                // is empty, the other two Add2 lists are dropped and only docs is used.
                if (_Sett.GetAdd2ByMetroRules && metroAdd2Docs != null && metroAdd2Docs.Count > 0)
                {
                    if (docs != null && docs.Count > 0)
                    {
                        tmpAutoProcDocs.AddRange(docs.Where(p2 => metroAdd2Docs.All(p1 => p1.Code != p2.Code)));
                    }

                    autoProcDocs = tmpAutoProcDocs;
                }
                if (autoProcDocs == null)
                {
                    autoProcDocs = docs;
                }
                else
                {
                    // Appends only codes not already present, so a document in both lists is kept
                    // once. Example: working list codes {5,8} and docs {5,6} add only 6.
                    autoProcDocs.AddRange(docs.Where(p2 => autoProcDocs.All(p1 => p1.Code != p2.Code)));
                }

                // Counts only docs and not the Add2 additions, so the total-count query runs only
                // when the main selection found something.
                res_ndocs = docs.Count;

                if (topCall && res_ndocs > 0)
                {
                    // With ReturnCount set, the same query returns a header whose AllDocsCount
                    // becomes the expected total. The flag is reset afterwards because rstParams
                    // is built fresh on each pass but reused in this one.
                    rstParams.ReturnCount = true;
                    RTFDoc.PrimaryDocInfoList countRes = ObjHelper.GetRTFs.GetDocsForAutoProc(rstParams); // ReturnCount = true - повертає список з нікчеммим хедером і інформацією про кількість
                    _AllDocCnt = countRes.AllDocsCount;
                    rstParams.ReturnCount = false;
                }
            }

            // On an empty selection the top-level pass still logs the start message and a zero
            // total. Repeat passes return silently.
            if (autoProcDocs == null || autoProcDocs.Count == 0)
            {
                if (topCall)
                {
                    // The start message is logged with a leading '$' character, the same way in
                    // both pipelines.
                    OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, '$'.ToString() + NAKL_SEND_START));
                    OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, String.Format(NAKLS_ALL, 0)));
                }
                return;
            }

            // Repeat passes stop when the count and the first and last codes match the previous
            // batch. The fingerprint is taken here, before the partner check and blocking, so
            // rejected documents that are selected again do not cause endless recursion.
            if (!topCall && _DocsCountNakl == autoProcDocs.Count && _FirstCardCodeNakl == autoProcDocs[0].Code && _LastCardCodeNakl == autoProcDocs[autoProcDocs.Count - 1].Code)
            {
                Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractor", "Обробка не буде виконана, з БД отриманий той самий набір документів, що і попередньго разу");
                return;
            }

            _AllDocsSelected += autoProcDocs.Count;
            if (_AllDocsSelected > _AllDocCnt) _AllDocCnt = _AllDocsSelected;
            _DocsCountNakl = autoProcDocs.Count;
            _FirstCardCodeNakl = autoProcDocs[0].Code;
            _LastCardCodeNakl = autoProcDocs[autoProcDocs.Count - 1].Code;

            // The partner check runs on its own threads and returns the documents that pass it.
            // The thread count is computed the same way as for the send workers.
            PartnerChecker partChecker = new PartnerChecker(_Ctx, null, LogEnumName, _Sett);
            autoProcDocs = partChecker.StartPartnerCheckThreads(autoProcDocs, stopImmediately, isNakl: true, this, GetAllowedThreadCount(autoProcDocs));


            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractor", "Розпочато перевірку блокування документів");
            // Locks the documents. Documents already locked by others are removed and logged, and
            // the lock ids created here are returned so they can be released after the workers
            // join.
            autoProcDocs = CreateBlockings(autoProcDocs, out List<Guid> createdIds);
            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractor", $"Перевірку блокування документів завершено, до обробки {autoProcDocs?.Count} документів");

            if (autoProcDocs.Count == 0)
            {
                if (topCall)
                {
                    OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, '$'.ToString() + NAKL_SEND_START));
                    OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, String.Format(NAKLS_ALL, 0)));
                }
                return;
            }

            // The thread count is the configured count multiplied by the processor count. If
            // documents are fewer than threads, some workers get empty lists and only signal
            // readiness.
            int allowedThreadCount = GetAllowedThreadCount(autoProcDocs);
            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractor", $"Використовується {allowedThreadCount} потоків");
            Dictionary<Thread, ProcSendThrParamBase> dcDocSendThr = new Dictionary<Thread, ProcSendThrParamBase>();
            // WaitHandle для оповіщення потоків, що документи до відправки підготовлено.
            ManualResetEvent resultsWaitHandle = new ManualResetEvent(false);

            int count = autoProcDocs.Count / allowedThreadCount;
            RTFDoc.PrimaryDocInfoList[] threadsDocs = new RTFDoc.PrimaryDocInfoList[allowedThreadCount];
            for (int i = 0; i < allowedThreadCount; i++)
            {
                threadsDocs[i] = new RTFDoc.PrimaryDocInfoList();
            }

            // Documents are dealt round-robin. Example: 5 documents on 2 threads give thread 0
            // indices 0, 2, 4 and thread 1 indices 1, 3.
            for (int i = 0; i < autoProcDocs.Count; i++)
                threadsDocs[i % allowedThreadCount].Add(autoProcDocs[i]);

            // Each worker gets its own AutoResetEvent to report that filtering is done. All
            // workers share resultsWaitHandle, which releases them to send.
            for (int i = 0; i < allowedThreadCount; i++)
                dcDocSendThr.Add(new Thread(ProcessSendNaklToContractorThr), new ProcSendContractorThrParam()
                {
                    BeginSendWaitHandle = new AutoResetEvent(false),
                    SendWaitHandle = resultsWaitHandle,
                    StopImmediatelyEventHandler = stopImmediately,
                    Docs = threadsDocs[i],
                });

            if (topCall)
                OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, '$'.ToString() + NAKL_SEND_START));

            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractor", "Запуск потоків");
            // запуск потоків для підготовки документів для відправки
            foreach (var keys in dcDocSendThr)
            {
                // The worker threads start filtering their shares at once, and none of them sends
                // until resultsWaitHandle is set.
                keys.Key.Start(keys.Value);
            }

            // очікування, коли всі документи будуть готові до відправки
            foreach (var keys in dcDocSendThr)
            {
                // Blocks until every worker has filtered its share. A worker signals either
                // through SignalAndWait or directly when it has nothing to send.
                keys.Value.BeginSendWaitHandle.WaitOne();
            }

            if (topCall)
            {
                // The total is logged only after all workers have finished filtering, so it
                // precedes every per-document send entry.
                OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, String.Format(NAKLS_ALL, _AllDocCnt)));
                ProgressEvent?.Invoke(null, new ProgressEventArgs() { Max = _AllDocCnt });
            }

            // A ManualResetEvent stays set, so every waiting worker is released by this one call.
            resultsWaitHandle.Set(); // дозволення відправки документів

            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractor", "Очікується завершення потоків");
            // очікування завершення потоків
            foreach (var keys in dcDocSendThr)
            {
                // After all threads join, the locks and ModifiedDocs can be handled without any
                // concurrent access.
                keys.Key.Join();
            }
            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractor", "Потоки завершено");

            foreach (var keys in dcDocSendThr)
            {
                // Each worker keeps its own ModifiedDocs list, and the lists are merged here on
                // the calling thread.
                ModifiedDocs.AddRange(keys.Value.ModifiedDocs);
            }

            foreach (Guid id in createdIds)
            {
                // Releases only the locks this pass created. Locks held by others were never added
                // to createdIds.
                ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(id);
            }
            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractor", "Розблоковано перелік документів");

            // повторний запуск
            if (!stopImmediately(this))
            {
                Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractor", "Повторний запуск обробки");
                // The repeat pass reselects from the database and ends on an empty selection, an
                // identical fingerprint or the stop callback. The summary below runs only in the
                // top-level call, after all repeat passes, so it covers every pass.
                ProcessSendNaklToContractor(stopImmediately, false);
                Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractor", "Завершено повторну обробку");
            }

            if (topCall && _AllDocCnt > 0)
            {
                // The summary reports _SentDocCnt accumulated over all passes and sets the final
                // progress value.
                OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, String.Format(NAKLS_SENT_ALL, _SentDocCnt), count: _SentDocCnt));
                ProgressEvent?.Invoke(null, new ProgressEventArgs() { Cur = _Processed, Max = _AllDocCnt });
            }
            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractor", "Завершення відправки");
        }

        /// <summary>
        /// Метод відправки ПН контрагенту (потік)
        /// </summary>
        /// <param name="param">ProcSendContractorThrParam</param>
        protected virtual void ProcessSendNaklToContractorThr(object param)
        {
            ProcSendContractorThrParam tparam = (ProcSendContractorThrParam)param;
            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", $"Початок відправки, до обробки {tparam.Docs?.Count} документів");
            RTFDoc.IRTFs irtfs = MELVILIAEnvironment.GetObject<RTFDoc.IRTFs>();
            int ndocs = 0;
            // Values are partner EDRPOU codes. Keys starting with "[IPN]" are used for partners
            // that have no EDRPOU.
            Dictionary<string, string> contagents = _Sett.ContagentsSet;

            // Набір документів, потрібний для відправки
            RTFDoc.PairList<RTFDoc.PrimaryDocInfo, List<NaklMainTableItem>> tdocs = new RTFDoc.PairList<RTFDoc.PrimaryDocInfo, List<NaklMainTableItem>>();
            List<LogDocItem> logs = new List<LogDocItem>();

            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Початок відбору документів згідно налаштувань");
            foreach (var docInfo in tparam.Docs)
            {
                // The stop callback is checked per document during filtering, so already accepted
                // documents remain in tdocs.
                if (tparam.StopImmediatelyEventHandler(this))
                {
                    Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Обробку перевано коричтувачем");
                    break;
                }
                Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", $"Початок обробки документа {docInfo.Code} {docInfo.CharCode} {docInfo.DocNum} {docInfo.DocDate?.ToString("dd.MM.yyyy")} {docInfo.Edrpou}");

                List<NaklMainTableItem> actCards = null;

                long docCode = docInfo.Code;
                try
                {
                    if (CanProcessSendContractor(docInfo, false))
                    {
                        // The filter result is not used to reject the document directly. A false
                        // result only enables the amount and D2 rejections below.
                        bool tmp_flag1 = CanProcessAccordingToFilter(docInfo, false, logs);

                        // The main-table rows are reloaded. If none are found the document is
                        // skipped without being recorded as rejected.
                        actCards = ObjHelper.GetNakl.GetMainTableDataList(new List<long> { docCode });
                        if (actCards.Count <= 0)
                        {
                            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", $"Скасовано, не знайдено документ з кодом {docCode}");
                            continue;
                        }

                        // In stamp-only mode the ERPN flag is never set before sending, so a
                        // document that needs that flag and does not have it is rejected and
                        // logged here.
                        if (_Sett.UseOnlyStampKey && (_Sett.NaklRstToERPN && actCards[0].ErpnFlg == 0 && NaklFunction.CheckNeedSetERNNFlag(docInfo.FormCode)))
                        {
                            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", $"Скасовано. Неможливо встановити ознаку «Включено до ЄРПН»");
                            irtfs.AddRejectedDoc(docCode, _Ctx.FirmCode, 2, (int)_LogEnumName);
                            OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, actCards[0].CardCode, "Документ не було відправлено. Неможливо встановити ознаку «Включено до ЄРПН»"));
                            continue;
                        }

                        NaklMainTableItem item = actCards[0];
                        bool tmp_flag2 = false;
                        // The N2_12 value 7 selects the A7_8 and A6_8 amounts, and any other value
                        // selects A7_7 and A6_7. Amounts are compared by absolute value against
                        // 0.0001, so an amount of 0.00005 counts as zero.
                        if (item.NAKL_N2_12 == 7)
                        {
                            if (!tmp_flag1)
                            {
                                if (Math.Abs(item.A7_8) > 0.0001 || Math.Abs(item.A6_8) > 0.0001)
                                {
                                    Logger.LogTrace(NAKL_LOG_NAME + $": ProcessSendNaklToContractorThr", "Скасовано згідно налаштувань та умови N2_12 == 7 та A7_8 > 0 або A6_8 > 0");
                                    tmp_flag2 = true;
                                }
                            }
                        }
                        else
                        {
                            if (!tmp_flag1)
                            {
                                if (Math.Abs(item.A7_7) > 0.0001 || Math.Abs(item.A6_7) > 0.0001)
                                {
                                    Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Скасовано згідно налаштувань та умови A7_7 > 0 або A6_7 > 0");
                                    tmp_flag2 = true;
                                }
                            }
                        }

                        if (!tmp_flag1)
                        {
                            if (NaklFunction.IsD2Form(docInfo.FormCode))
                            {
                                Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Скасовано згідно налаштувань та документ Дод2");
                                tmp_flag2 = true;
                            }
                        }

                        // Documents rejected by these rules still count as processed for progress.
                        // Documents rejected because of their state in the else branch below do
                        // not.
                        if (tmp_flag2)
                        {
                            Interlocked.Increment(ref _Processed);
                            ProgressEvent?.Invoke(null, new ProgressEventArgs() { Max = _AllDocCnt, Cur = _Processed });
                            irtfs.AddRejectedDoc(docCode, _Ctx.FirmCode, 2, (int)_LogEnumName);
                            continue;
                        }

                        // відфільтрувати автоматично
                        if (_Sett.PartWithActualLicOnly)
                        {
                            if (_PartnLicDates.ContainsKey(actCards[0].PartnerEdrpou))
                            {
                                DateTime licEndDate = _PartnLicDates[actCards[0].PartnerEdrpou];
                                if (licEndDate < DateTime.MinValue.AddYears(1))
                                {
                                    Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Скасовано згідно ліцензії контрагента");
                                    tmp_flag2 = true;
                                }
                            }
                        }
                        else if (contagents != null && contagents.Count > 0)
                        {
                            if (!String.IsNullOrEmpty(actCards[0].PartnerEdrpou))
                            {
                                // SelContInv inverts the list. When it is true, listed partners
                                // are rejected. When it is false, unlisted partners are rejected.
                                // Example: with SelContInv false and a list of {"123"}, partner
                                // "456" is rejected.
                                if (contagents.ContainsValue(actCards[0].PartnerEdrpou) == _Sett.SelContInv)
                                {
                                    Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Скасовано згідно переліку ЄДРПОУ контрагента");
                                    tmp_flag2 = true;
                                }
                            }
                            else if (contagents.ContainsKey("[IPN]" + actCards[0].PartnerIpn) == _Sett.SelContInv)
                            {
                                Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Скасовано згідно переліку ІПН контрагента");
                                tmp_flag2 = true;
                            }
                        }
                        if (tmp_flag2)
                        {
                            irtfs.AddRejectedDoc(docCode, _Ctx.FirmCode, 2, (int)_LogEnumName);
                            Interlocked.Increment(ref _Processed);
                            ProgressEvent?.Invoke(null, new ProgressEventArgs() { Max = _AllDocCnt, Cur = _Processed });
                            continue;
                        }
                        ndocs++;
                        tdocs.AddPair(docInfo, actCards);
                    }
                    else
                    {

                        Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Скасовано згідно стану документа");
                        irtfs.AddRejectedDoc(docCode, _Ctx.FirmCode, 2, (int)_LogEnumName);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Помилка " + ex.ToString());
                    if (actCards != null)
                    {
                        string text = String.Format(_BaseTextTemplate, (string)(actCards[0].CHARCODE + " " + actCards[0].DocName),
                            PeriodInfo.GetPeriodAnsiName(actCards[0].PERDATE, actCards[0].PERTYPE, true)) +
                            "не відправлено контрагенту.\r\n  Під час відкриття виникла помилка: " + ex.GetBaseException().Message;
                        var flds = ObjHelper.GetReps.GetCardFieldsData(actCards[0].CardCode, new string[] { "CODE" });
                        if (flds != null && flds.ContainsKey("CODE"))
                        {
                            OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, actCards[0].CardCode, text));
                        }
                        else
                        {
                            OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, text));
                        }
                    }
                    irtfs.AddRejectedDoc(docCode, _Ctx.FirmCode, 2, (int)_LogEnumName);
                }
            }
            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", $"Після відбору згідно налаштувань до відправки {tdocs?.Count} документів");
            NaklManagerShared nm = new NaklManagerShared(_Ctx);
            if (ndocs > 0)
            {
                // Signals readiness and waits for the shared release in one atomic step. Sending
                // therefore starts only after the total has been logged.
                WaitHandle.SignalAndWait(tparam.BeginSendWaitHandle, tparam.SendWaitHandle);

                Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Початок відправки документів");
                // Entries in logs are raised only after the release, so they follow the
                // total-count message.
                foreach (LogDocItem log in logs)
                    OnSaveLogEvent(new AutoProcessLoggerEventArgs(log.CardCode, _Ctx.FirmCode, _Ctx.IdUser, log.Message, log.ErrText));

                // Tax-invoice documents are sent one at a time per worker. Parallelism comes only
                // from the number of workers.
                foreach (var vpair in tdocs)
                {
                    if (tparam.StopImmediatelyEventHandler(this))
                    {
                        Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "відправку перевано користувачем");
                        break;
                    }
                    Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", $"Початок відправки документа {vpair.PE1.Code} {vpair.PE1.CharCode} {vpair.PE1.DocNum} {vpair.PE1.DocDate?.ToString("dd.MM.yyyy")} {vpair.PE1.Edrpou}");
                    List<NaklMainTableItem> cards = vpair.PE2;
                    long tmp_code = cards[0].CardCode;

                    // заповнення ЄДРПОУ, якщо порожнє
                    if (String.IsNullOrEmpty(cards[0].PartnerEdrpou))
                        cards[0].PartnerEdrpou = vpair.PE1.Edrpou;
                    try
                    {
                        // спочатку перевіряємо, чи документ видалено
                        if (ObjHelper.GetReps.GetInTrashStatus(tmp_code))
                        {
                            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Скасовано, документ у корзині");
                            irtfs.AddRejectedDoc(tmp_code, _Ctx.FirmCode, 2, (int)_LogEnumName);
                            // Skipping here also skips the progress update at the end of the loop
                            // body.
                            continue;
                        }
                        // The ERPN flag is set only when stamp-only mode is off, the flag is 0,
                        // neither SEND_PERSON nor SEND_DPA is set and the form requires it. A
                        // document already past NotSend or SendWait first has its signing registry
                        // entry deleted. CHARCODE chooses the PN or D2 setter.
                        if (_Sett.NaklRstToERPN && !_Sett.UseOnlyStampKey && cards[0].ErpnFlg == 0 && cards[0].SEND_PERSON == null && cards[0].SEND_DPA == null && NaklFunction.CheckNeedSetERNNFlag(cards[0].FormCode))
                        {
                            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", $"Документу встановлюеться ознака «Включено до ЄРПН»");
                            INakl inakl = ObjHelper.GetNakl;
                            if (cards[0].SendStt != DocSendStt.NotSend && cards[0].SendStt != DocSendStt.SendWait)
                            {
                                ObjHelper.GetReps.DeleteFromDocSigningReestr(cards[0].CardCode, OperFileType.Download);
                            }
                            if (NaklFunction.IsPNForm(cards[0].CHARCODE))
                            {
                                inakl.SetInERPNFlagNakl(cards[0].CardCode);
                            }
                            else if (NaklFunction.IsD2Form(cards[0].CHARCODE))
                            {
                                inakl.SetInERPNFlagD2(cards[0].CardCode);
                            }
                        }
                        RTFDoc.SendProto protoList;
                        // In embedded mode the service is created in-process and keysUploaded
                        // stays true, so no keys are passed. Otherwise the pooled provider
                        // supplies the service and reports whether keys are uploaded for the firm.
                        using (Mechanics.AutomaticProcessing.Services.Provider prov = Mechanics.AutomaticProcessing.Services.ZServicePool.GlobalInstance.GetProvider())
                        {
                            Mechanics.AutomaticProcessing.Services.ISrvSendNaklToPartner snfp;
                            bool keysUploaded = true;
                            if (_EmbedServices)
                            {
                                snfp = new Mechanics.AutomaticProcessing.Services.SrvSendNaklToPartner();
                            }
                            else
                            {
                                keysUploaded = prov.GetService<Mechanics.AutomaticProcessing.Services.IConfigurable>().AreKeysUploaded(_Ctx.FirmCode);
                                snfp = prov.GetService<Mechanics.AutomaticProcessing.Services.ISrvSendNaklToPartner>();
                            }

                            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Виклик сервісу відправки");
                            protoList = snfp.Send(cards, _Ctx.FirmCode, _Ctx.IdUser, _Ctx.UseOCSP_TSP, _Ctx.UseGovTSP, _Ctx.PrintDocRek, _Ctx.IsLocal, _Ctx.IsUnifiedAutoProc, Ctx.IsLocalAutoProc,
                                keysUploaded ? null : _Keys);
                            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Виклик сервісу відправки завершено");
                        }

                        // A stop sign from the service ends this worker's whole loop. Documents
                        // left in its share are neither sent nor counted as processed.
                        if (protoList.StopSign)
                        {
                            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Відправку документа та залишившихся зупинено - помилка підписання");
                            break;
                        }

                        // The rows are reloaded after the partner update. The partner name prefers
                        // the pre-send value. The tax code prefers the pre-send IPN, then the
                        // pre-send EDRPOU, and falls back to the reloaded values when both are
                        // empty. Example: an empty pre-send IPN with EDRPOU "X" gives "X".
                        NaklManagerShared.UpdatePartnerInfo(cards);

                        NaklMainTableItem fItem = cards[0];
                        cards = ObjHelper.GetNakl.GetMainTableDataList(new List<long> { cards[0].CardCode });
                        NaklMainTableItem laItem = cards[0];
                        string ptnName = !String.IsNullOrEmpty(fItem.PartnerName) ? fItem.PartnerName : laItem.PartnerName;
                        string ptnTaxcode = String.IsNullOrEmpty(laItem.PartnerIpn) ? laItem.PartnerEdrpou : laItem.PartnerIpn;
                        if (!String.IsNullOrEmpty(fItem.PartnerIpn) || !String.IsNullOrEmpty(fItem.PartnerEdrpou))
                            ptnTaxcode = String.IsNullOrEmpty(fItem.PartnerIpn) ? fItem.PartnerEdrpou : fItem.PartnerIpn;

                        // перевірка результату відправки
                        int sendSttRes = ObjHelper.GetNakl.GetNaklSendStt(laItem.CardCode);
                        // The result is checked in order. A send status of 3 counts as success,
                        // then comes SendFailed, then any service message, then a status below
                        // WaitDovePresent, which is rejected without a log entry. Any other
                        // outcome is neither logged nor rejected.
                        StringBuilder sb = new StringBuilder();
                        string sendErrText = null;
                        if (sendSttRes == 3)
                        {
                            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Відправлено успішно");
                            Interlocked.Increment(ref _SentDocCnt);
                            string text = String.Format(_BaseTextTemplate, (string)(laItem.CHARCODE + " " + laItem.DocName),
                                PeriodInfo.GetPeriodAnsiName(laItem.PERDATE, laItem.PERTYPE, true)) +
                                $"відправлено контрагенту - {ptnTaxcode} {ptnName}" +
                                (fItem.PartnerCheckDocResultCur == PartnerCheckDocResult.PartnerCheckMismatch ? DOC_SENT_EDK_MISMATCH : String.Empty);
                            // A warning from the service is appended to the success text, not
                            // treated as a failure.
                            if (protoList.Count > 0 && !string.IsNullOrEmpty(protoList[0].WarnMessage))
                            {
                                Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Попередження: " + protoList[0].WarnMessage);
                                text = text + Environment.NewLine + "Попередження: " + protoList[0].WarnMessage;
                            }
                            sb.AppendLine(text);
                            // Successful sends are recorded in this worker's own list and merged
                            // by the caller after join.
                            tparam.ModifiedDocs.Add(new MailRcvModifiedItem(laItem.CardCode));
                        }
                        else if (laItem.SendStt == DocSendStt.SendFailed)
                        {
                            sendErrText = protoList.Count > 0 ? protoList[0].Message : "Під час відправки виникла помилка";
                            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Не відправлено, стан документа - помилка відправки: " + sendErrText);
                            irtfs.AddRejectedDoc(tmp_code, _Ctx.FirmCode, 4, (int)_LogEnumName);
                            sb.AppendLine(String.Format(_BaseTextTemplate, laItem.CHARCODE + " " + laItem.DocName,
                                PeriodInfo.GetPeriodAnsiName(laItem.PERDATE, laItem.PERTYPE, true)) +
                                $"не відправлено контрагенту  - {ptnTaxcode} {ptnName}.\r\n {sendErrText}");
                        }
                        else if (protoList.Count > 0)
                        {
                            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Помилка: " + protoList[0].Message);
                            // When a resolved EDRPOU exists and the partner was not found or could
                            // not be merged, the rejection carries that EDRPOU.
                            if (fItem.ResolvedPartnerEdrpou != null && (fItem.Error == RefBookUpdateError.PartnerNotFound || fItem.Error == RefBookUpdateError.PartnerUpdateMergeFailed))
                                irtfs.AddRejectedDoc(tmp_code, _Ctx.FirmCode, 4, (int)_LogEnumName, false, fItem.ResolvedPartnerEdrpou);
                            else
                                irtfs.AddRejectedDoc(tmp_code, _Ctx.FirmCode, 4, (int)_LogEnumName);
                            sendErrText = protoList[0].Message;
                            sb.AppendLine(String.Format(_BaseTextTemplate, laItem.CHARCODE + " " + laItem.DocName,
                                PeriodInfo.GetPeriodAnsiName(laItem.PERDATE, laItem.PERTYPE, true)) +
                                $" не відправлено контрагенту - {ptnTaxcode} {ptnName}.\r\n  Причина:" + protoList[0].Message);
                        }
                        else if (laItem.SendStt < DocSendStt.WaitDovePresent)
                        {
                            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", $"Не відправлено, стан документа: {laItem.SendStt}");
                            irtfs.AddRejectedDoc(tmp_code, _Ctx.FirmCode, 4, (int)_LogEnumName);
                        }

                        if (sb.Length > 0)
                            OnSaveLogEvent(new AutoProcessLoggerEventArgs(cards[0].CardCode, _Ctx.FirmCode, _Ctx.IdUser, sb.ToString(), sendErrText));
                    }
                    catch (Exception ex)
                    {
                        // The failure text uses the rows as they were before the send, because the
                        // reload may not have happened. The document is rejected only if its card
                        // still exists.
                        Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Загальна помилка: " + ex.ToString());
                        string ptnName = cards[0].PartnerName;
                        string ptnTaxcode = String.IsNullOrEmpty(cards[0].PartnerIpn) ? cards[0].PartnerEdrpou : cards[0].PartnerIpn;
                        string text = String.Format(_BaseTextTemplate, (string)(cards[0].CHARCODE + " " + cards[0].DocName),
                        PeriodInfo.GetPeriodAnsiName(cards[0].PERDATE, cards[0].PERTYPE, true)) +
                        $"не відправлено контрагенту  - {ptnTaxcode} {ptnName}.\r\n  Під час відправки виникла помилка: {ex.GetBaseException().Message}";
                        var flds = ObjHelper.GetReps.GetCardFieldsData(cards[0].CardCode, new string[] { "CODE" });
                        if (flds != null && flds.ContainsKey("CODE"))
                        {
                            irtfs.AddRejectedDoc(cards[0].CardCode, _Ctx.FirmCode, 4, (int)_LogEnumName);
                            OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, cards[0].CardCode, text));
                        }
                        else
                        {
                            OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, text));
                        }
                        MELVILIA.Config.Logger.LogException("PrimarySendToContProcItem.ProcessSendNaklToContractorThr", ex);
                    }
                    // Progress is throttled. With onepercent below 3 every document reports, and
                    // otherwise only multiples of onepercent do. Example: 500 documents give
                    // onepercent 5, so every fifth document reports. 250 documents give 2, so
                    // every document reports.
                    int onepercent = _AllDocCnt / 100;
                    Interlocked.Increment(ref _Processed);
                    if (ProgressEvent != null && (onepercent < 3 || (_Processed % onepercent) == 0))
                        ProgressEvent(null, new ProgressEventArgs() { Max = _AllDocCnt, Cur = _Processed });
                }
            }
            else
            {
                tparam.BeginSendWaitHandle.Set();

                foreach (LogDocItem log in logs)
                    OnSaveLogEvent(new AutoProcessLoggerEventArgs(log.CardCode, _Ctx.FirmCode, _Ctx.IdUser, log.Message, log.ErrText));
            }
            Logger.LogTrace(NAKL_LOG_NAME + ": ProcessSendNaklToContractorThr", "Завершення відправки");
        }

        /// <summary>
        /// Блокування документів перед відправкою. Заблоковані іншими документи вилучаються з переліку.
        /// </summary>
        private RTFDoc.PrimaryDocInfoList CreateBlockings(RTFDoc.PrimaryDocInfoList autoProcDocs, out List<Guid> createdIds)
        {
            // One lock resource is built per document, using today as the date when the document
            // has none, with a monthly period type.
            List<ZvitInterface.BlockedResource.BlockDocResource> resources = new List<ZvitInterface.BlockedResource.BlockDocResource>();
            foreach (RTFDoc.PrimaryDocInfo docInfo in autoProcDocs)
            {
                resources.Add(new ZvitInterface.BlockedResource.BlockDocResource(docInfo.Code, docInfo.DocName, docInfo.DocDate ?? DateTime.Today, EPeriodType.Month));
            }
            // The service returns the resources already locked by others and the ids of the locks
            // it created.
            ObjHelper.GetBlockedResource.CreateResourcesForManyDocs(resources, out List<ZvitInterface.BlockedResource.BlockDocResource> blockedResources, out createdIds);

            Dictionary<long, RTFDoc.PrimaryDocInfo> blockedDocs = new Dictionary<long, RTFDoc.PrimaryDocInfo>();
            if (blockedResources.Count > 0)
            {
                foreach (ZvitInterface.BlockedResource.BlockDocResource res in blockedResources)
                {
                    // The dictionary is keyed by card code, so duplicate locked entries collapse.
                    // Values stay null until a matching document is found.
                    blockedDocs[res.CardCode] = null;
                }
                // The list is walked backwards so that RemoveAt does not shift indexes still to be
                // visited. Example: removing index 3 of 5 leaves indexes 0 to 2 unchanged.
                for (int i = autoProcDocs.Count - 1; i >= 0; i--)
                {
                    if (blockedDocs.ContainsKey(autoProcDocs[i].Code))
                    {
                        blockedDocs[autoProcDocs[i].Code] = autoProcDocs[i];
                        autoProcDocs.RemoveAt(i);
                    }
                }
            }

            if (blockedDocs.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(Resource.ZvitSharedResource.DocsBlocked);
                foreach (RTFDoc.PrimaryDocInfo docInfo in blockedDocs.Values)
                {
                    sb.AppendLine(docInfo.FullName);
                }
                OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, (long?)null, sb.ToString()));
            }

            // The created locks are registered with the lifetime manager. The caller releases them
            // by id after its workers join.
            ResourceLifeTimeManager.ClientLifeTimeResourceInstance.AddManyClientLifeTimeResources(createdIds);
            return autoProcDocs;
        }

        /// <summary>
        /// Метод відправки первинних контрагенту
        /// </summary>
        /// <param name="topCall"></param>
        protected virtual void ProcessSendPrimaryToContractor(ProcStopImmediatelyEventHandler stopImmediately, bool topCall)
        {
            Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractor", "Початок відправки");
            RTFDoc.IRTFs irtfs = MELVILIAEnvironment.GetObject<RTFDoc.IRTFs>();
            RTFDoc.PrimaryDocInfoList autoProcDocs = null;
            RTFDoc.RTFGalsaRixParams rstParams = CreatePrimaryRstParamsForContractor();
            RTFDoc.PrimaryDocInfoList tmpdocs;

            // One query is run per non-tax type, with the filter narrowed to that single type, and
            // the results are concatenated. Add2 and Add2KVED are selected here because they are
            // not in the excluded list.
            foreach (var st in _Sett.DocTypesList.Count > 0 ? _Sett.DocTypesList : DefaultDocTypes)
            {
                if (!(st == SDoc.NAKLRET || st == SDoc.NAKLREG || st == SDoc.D2 || st == SDoc.D2ZM ||
                    st == SDoc.NAKLEXCISE || st == SDoc.NAKLEXCISEREG || st == SDoc.NAKLCORREXCISE || st == SDoc.NAKLCORREXCISEREG ||
                    st == SDoc.NAKLCORRECT || st == SDoc.NAKLCORRECTRET))
                {
                    rstParams.DocTypeFilterList = new List<SDoc> { st };
                    tmpdocs = ObjHelper.GetRtfDoc.GetDocsForAutoProc(rstParams);

                    if (autoProcDocs == null)
                        autoProcDocs = tmpdocs;
                    else
                        autoProcDocs.AddRange(tmpdocs);

                    // Each count query replaces _AllDocCnt instead of adding to it. On the
                    // top-level pass the value is overwritten again after the partner check.
                    if (topCall && autoProcDocs.Count > 0)
                    {
                        rstParams.ReturnCount = true;
                        RTFDoc.PrimaryDocInfoList countRes = ObjHelper.GetRTFs.GetDocsForAutoProc(rstParams); // ReturnCount = true - повертає список з нікчеммим хедером і інформацією про кількість
                        _AllDocCnt = countRes.AllDocsCount;
                        rstParams.ReturnCount = false;
                    }
                }
            }
            Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractor", $"З БД відібрано {autoProcDocs?.Count} документів");

            if (autoProcDocs != null && autoProcDocs.Count != 0)
            {
                // Documents in any of the five listed send states are rejected, have their next
                // send status cleared and are removed. The walk runs backwards to keep indexes
                // valid.
                for (int i = autoProcDocs.Count - 1; i >= 0; i--)
                {
                    DocSendStt sndStt = autoProcDocs[i].SendStt;
                    if (sndStt == DocSendStt.WaitDovePresent || sndStt == DocSendStt.Sending || 
                        sndStt == DocSendStt.DoveFailedAnnul || sndStt == DocSendStt.Signed || sndStt == DocSendStt.DoveFailed)
                    {
                        irtfs.AddRejectedDoc(autoProcDocs[i].Code, _Ctx.FirmCode, 2, (int)_LogEnumName);
                        irtfs.SaveNextSendStt(autoProcDocs[i].Code, null);
                        autoProcDocs.RemoveAt(i);
                    }
                }
            }
            Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractor", $"До обробки ппідготовлено {autoProcDocs?.Count} документів");

            if (autoProcDocs == null || autoProcDocs.Count == 0)
            {
                if (topCall)
                {
                    OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, '$'.ToString() + RTF_SEND_START));
                    OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, String.Format(RTF_ALL, 0)));
                }
                return;
            }
            // The fingerprint is compared twice on repeat passes, before and after the partner
            // check. It is stored only after blocking, so it reflects the batch that was actually
            // handed to workers.
            if (!topCall && _DocsCountPrimary == autoProcDocs.Count && _FirstCardCodePrimary == autoProcDocs[0].Code && _LastCardCodePrimary == autoProcDocs[autoProcDocs.Count - 1].Code)
            {
                Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractor", "Обробка не буде виконана, з БД отриманий той самий набір документів, що і попередньго разу");
                return;
            }

            Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractor", "Розпочато перевірку контрагентів");
            PartnerChecker partChecker = new PartnerChecker(_Ctx, null, LogEnumName, _Sett);
            autoProcDocs = partChecker.StartPartnerCheckThreads(autoProcDocs, stopImmediately, isNakl: false, this, GetAllowedThreadCount(autoProcDocs));
            Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractor", $"Перевірку контрагентів завершено, до обробки {autoProcDocs?.Count} документів");

            if (!topCall)
            {
                // Якщо після перевірки контрагентів набір документів не змінився - припиняємо відсилку
                if (_DocsCountPrimary == autoProcDocs.Count && _FirstCardCodePrimary == autoProcDocs[0].Code && _LastCardCodePrimary == autoProcDocs[autoProcDocs.Count - 1].Code)
                {
                    Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractor", "Обробка не буде виконана, з БД отриманий той самий набір документів, що і попередньго разу");
                    return;
                }
            }
            else
            {
                // On the top-level pass the expected total becomes the number of documents left
                // after the partner check.
                _AllDocCnt = autoProcDocs?.Count ?? 0;
            }

            Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractor", "Розпочато перевірку блокування документів");
            autoProcDocs = CreateBlockings(autoProcDocs, out List<Guid> createdIds);
            Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractor", $"Перевірку блокування документів завершено, до обробки {autoProcDocs?.Count} документів");
            // Documents removed by blocking are not counted. _AllDocCnt only grows when the
            // accumulated selection passes it.
            _AllDocsSelected += autoProcDocs.Count;
            if (_AllDocsSelected > _AllDocCnt) _AllDocCnt = _AllDocsSelected;

            if (autoProcDocs.Count == 0)
            {
                if (topCall)
                {
                    OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, '$'.ToString() + RTF_SEND_START));
                    OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, String.Format(RTF_ALL, 0)));
                }
                return;
            }

            _DocsCountPrimary = autoProcDocs.Count;
            _FirstCardCodePrimary = autoProcDocs[0].Code;
            _LastCardCodePrimary = autoProcDocs[autoProcDocs.Count - 1].Code;
            int allowedThreadCount = GetAllowedThreadCount(autoProcDocs);
            Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractor", $"Використовується {allowedThreadCount} потоків");
            Dictionary<Thread, ProcSendThrParamBase> dcDocSendThr = new Dictionary<Thread, ProcSendThrParamBase>();
            // WaitHandle для оповіщення потоків, що документи до відправки підготовлено.
            ManualResetEvent resultsWaitHandle = new ManualResetEvent(false);

            // Documents are dealt round-robin to workers, as in the tax-invoice pipeline, and each
            // worker gets its own readiness event.
            RTFDoc.PrimaryDocInfoList[] threadsDocs = new RTFDoc.PrimaryDocInfoList[allowedThreadCount];
            for (int i = 0; i < allowedThreadCount; i++)
            {
                threadsDocs[i] = new RTFDoc.PrimaryDocInfoList();
            }

            for (int i = 0; i < autoProcDocs.Count; i++)
                threadsDocs[i % allowedThreadCount].Add(autoProcDocs[i]);

            for (int i = 0; i < allowedThreadCount; i++)
                dcDocSendThr.Add(new Thread(ProcessSendPrimaryToContractorThr), new ProcSendContractorThrParam()
                {
                    BeginSendWaitHandle = new AutoResetEvent(false),
                    SendWaitHandle = resultsWaitHandle,
                    StopImmediatelyEventHandler = stopImmediately,
                    Docs = threadsDocs[i],
                });

            if (topCall && autoProcDocs.Count > 0)
                OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, '$'.ToString() + RTF_SEND_START));

            Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractor", "Запуск потоків");
            // запуск потоків для підготовки документів для відправки
            foreach (KeyValuePair<Thread, ProcSendThrParamBase> keys in dcDocSendThr)
            {
                keys.Key.Start(keys.Value);
            }

            // очікування, коли всі документи будуть готові до відправки
            foreach (KeyValuePair<Thread, ProcSendThrParamBase> keys in dcDocSendThr)
            {
                // Waits until every worker has filtered. The worker's outer catch also signals, so
                // a failing worker cannot block this wait.
                keys.Value.BeginSendWaitHandle.WaitOne();
            }

            if (topCall)
            {
                OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, String.Format(RTF_ALL, _AllDocCnt)));
                ProgressEvent?.Invoke(null, new ProgressEventArgs() { Max = _AllDocCnt });
            }

            // Releases all workers at once after the total has been logged.
            resultsWaitHandle.Set(); // дозволення відправки документів

            Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractor", "Очікується завершення потоків");
            // очікування завершення потоків
            foreach (KeyValuePair<Thread, ProcSendThrParamBase> keys in dcDocSendThr)
            {
                keys.Key.Join();
            }
            Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractor", "Потоки завершено");

            foreach (KeyValuePair<Thread, ProcSendThrParamBase> keys in dcDocSendThr)
            {
                ModifiedDocs.AddRange(keys.Value.ModifiedDocs);
            }

            foreach (Guid id in createdIds)
            {
                ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(id);
            }
            Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractor", "Розблоковано перелік документів");

            // повторний запуск
            if (!stopImmediately(this))
            {
                Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractor", "Повторний запуск обробки");
                // Reselects and repeats until the selection is empty, the fingerprint matches or
                // the stop callback fires. The summary below covers all passes.
                ProcessSendPrimaryToContractor(stopImmediately, false);
                Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractor", "Завершено повторну обробку");
            }

            if (topCall && _AllDocCnt > 0)
            {
                OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, String.Format(RTF_SENT_ALL, _SentDocCnt), count: _SentDocCnt));
                ProgressEvent?.Invoke(null, new ProgressEventArgs() { Max = _AllDocCnt, Cur = _Processed });
            }
            Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractor", "Завершення відправки");
        }

        /// <summary>
        /// Метод відправки первинного документа контрагенту (потік)
        /// </summary>
        /// <param name="param">ProcSendContractorThrParam</param>
        protected virtual void ProcessSendPrimaryToContractorThr(object param)
        {
            // The outer catch logs the exception and sets this worker's readiness event, so the
            // caller waiting on it does not block forever.
            try
            {
                ProcSendContractorThrParam tparam = (ProcSendContractorThrParam)param;
                Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractorThr", $"Початок відправки, до обробки {tparam.Docs?.Count} документів");
                RTFDoc.IRTFs irtfs = MELVILIAEnvironment.GetObject<RTFDoc.IRTFs>();
                Dictionary<string, string> contagents = _Sett.ContagentsSet;
                bool selectedOnly = _Sett.SelContInv;
                int ndocs = 0; // загальна кількість документів для відправки

                Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractorThr", "Початок відбору документів згідно налаштувань");
                // набір документів потрібний для відправки
                List<RTFDoc.PrimaryDocInfo> tdocs = new List<RTFDoc.PrimaryDocInfo>();
                foreach (var docInfo in tparam.Docs)
                {
                    if (tparam.StopImmediatelyEventHandler(this))
                    {
                        Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractorThr", "Обробку перевано коричтувачем");
                        break;
                    }
                    Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractorThr", $"Початок обробки документа {docInfo.Code} {docInfo.CharCode} {docInfo.DocNum} {docInfo.DocDate?.ToString("dd.MM.yyyy")} {docInfo.Edrpou}");
                    long docCode = docInfo.Code;
                    bool filteredOut = false;
                    if (CanProcessSendContractor(docInfo, true))
                    {
                        // Unlike the tax-invoice worker, a false filter result rejects the primary
                        // document here directly.
                        if (!CanProcessAccordingToFilter(docInfo, true))
                        {
                            Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractorThr", "Скасовано згідно налаштувань");
                            irtfs.AddRejectedDoc(docCode, _Ctx.FirmCode, 2, (int)_LogEnumName);
                            continue;
                        }

                        // відфільтрувати автоматично
                        if (_Sett.PartWithActualLicOnly)
                        {
                            if (_PartnLicDates.ContainsKey(docInfo.Edrpou))
                            {
                                DateTime licEndDate = _PartnLicDates[docInfo.Edrpou];
                                if (licEndDate < DateTime.MinValue.AddYears(1))
                                {
                                    Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractorThr", "Скасовано згідно ліцензії контрагента");
                                    filteredOut = true;
                                }
                            }
                        }
                        else if (contagents != null && contagents.Count > 0)
                        {
                            // SelContInv true rejects listed partners, and false rejects unlisted
                            // ones. A document with an empty EDRPOU is never filtered by the list,
                            // because no IPN lookup is done here.
                            if (selectedOnly)
                            {
                                if (!String.IsNullOrEmpty(docInfo.Edrpou) && contagents.ContainsValue(docInfo.Edrpou))
                                {
                                    Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractorThr", "Скасовано згідно переліку контрагента");
                                    filteredOut = true;
                                }
                            }
                            else
                            {
                                if (!String.IsNullOrEmpty(docInfo.Edrpou) && !contagents.ContainsValue(docInfo.Edrpou))
                                {
                                    Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractorThr", "Скасовано згідно переліку контрагента");
                                    filteredOut = true;
                                }
                            }
                        }
                        if (filteredOut)
                        {
                            irtfs.AddRejectedDoc(docCode, _Ctx.FirmCode, 2, (int)_LogEnumName);
                            continue;
                        }

                        ndocs++;
                        tdocs.Add(docInfo);
                    }
                    else
                    {
                        Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractorThr", "Скасовано згідно стану документа");
                        irtfs.AddRejectedDoc(docCode, _Ctx.FirmCode, 2, (int)_LogEnumName);
                    }
                }
                Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractorThr", $"Після відбору згідно налаштувань до відправки {tdocs?.Count} документів");
                if (ndocs > 0)
                {
                    // Signals readiness and waits for the shared release atomically, as the
                    // tax-invoice worker does.
                    WaitHandle.SignalAndWait(tparam.BeginSendWaitHandle, tparam.SendWaitHandle);
                    Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractorThr", "Початок відправки документів");
                    foreach (var docInfo in tdocs)
                    {
                        // Stopping returns from the worker instead of breaking, so the closing
                        // trace is skipped.
                        if (tparam.StopImmediatelyEventHandler(this))
                        {
                            Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractorThr", "відправку перевано користувачем");
                            return;
                        }
                        Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractorThr", $"Початок відправки документа {docInfo.Code} {docInfo.CharCode} {docInfo.DocNum} {docInfo.DocDate?.ToString("dd.MM.yyyy")} {docInfo.Edrpou}");
                        long docCode = docInfo.Code;
                        try
                        {
                            // The period starts on the first of the document month, since
                            // AddDays(1 - Day) turns a date on the 17th into the 1st. With no
                            // date, the first of the current month is used.
                            DateTime perDate = docInfo.DocDate.HasValue
                                ? docInfo.DocDate.Value.AddDays(1 - docInfo.DocDate.Value.Day)
                                : new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                            // заповнюємо змінні, пов'язані з контрагентом
                            string ptnTaxCode = docInfo.Edrpou;
                            string ptnName = docInfo.DocPtnName;
                           
                            List<PartnerInfo> files = new List<PartnerInfo>();

                            RTFDoc.SendProto doc;
                            using (Mechanics.AutomaticProcessing.Services.Provider prov = Mechanics.AutomaticProcessing.Services.ZServicePool.GlobalInstance.GetProvider())
                            {
                                bool keysUploaded = true;
                                Mechanics.AutomaticProcessing.Services.ISrvSendPrimaryDocument sndDoc;
                                if (_EmbedServices)
                                {
                                    sndDoc = new Mechanics.AutomaticProcessing.Services.SrvSendPrimaryDocument();
                                }
                                else
                                {
                                    sndDoc = prov.GetService<Mechanics.AutomaticProcessing.Services.ISrvSendPrimaryDocument>();
                                    keysUploaded = prov.GetService<Mechanics.AutomaticProcessing.Services.IConfigurable>().AreKeysUploaded(_Ctx.FirmCode);
                                }
                                Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractorThr", "Виклик сервісу відправки");
                                doc = sndDoc.Send(docInfo, _Ctx.FirmCode, _Ctx.IdUser, _Ctx.UseOCSP_TSP, _Ctx.UseGovTSP, _Ctx.PrintDocRek, _Ctx.IsLocal, _Ctx.IsUnifiedAutoProc, Ctx.IsLocalAutoProc, 
                                    keysUploaded ? null : _Keys);
                                Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractorThr", "Виклик сервісу відправки завершено");
                            }

                            // перевірка результату відправки
                            DocSendStt sendSttRes = (DocSendStt)ObjHelper.GetReps.GetDocSendStt(docInfo.Code);
                            StringBuilder sb = new StringBuilder();
                            string sendErrText = null;
                            bool sent;
                            // WaitDovePresent and DovePresent count as sent whatever the service
                            // returned. Otherwise the document counts as sent when no message is
                            // marked Failed, so an empty result also counts as sent.
                            switch (sendSttRes)
                            {
                                case DocSendStt.WaitDovePresent:
                                case DocSendStt.DovePresent:
                                    sent = true;
                                    break;
                                default:
                                    sent = !doc.Any(x => x.Failed);
                                    break;
                            }

                            if (sent)
                            {
                                Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractorThr", "Відправлено успішно");
                                Interlocked.Increment(ref _SentDocCnt);
                                // A send done only as a link adds that note to the success text.
                                string text = String.Format(_BaseTextTemplate, (string)(docInfo.CharCode + " " + docInfo.FullName),
                    PeriodInfo.GetPeriodAnsiName(perDate, EPeriodType.Month, true)) +
                      $"відправлено {(docInfo.OnlyHref ? "у вигляді посилання" : "")} контрагенту - {ptnTaxCode} {ptnName}";
                                if (doc.Count > 0 && !string.IsNullOrEmpty(doc[0].WarnMessage))
                                {
                                    text = text + Environment.NewLine + "Попередження: " + doc[0].WarnMessage;
                                }
                                sb.AppendLine(text);
                                tparam.ModifiedDocs.Add(new MailRcvModifiedItem(docInfo.Code));
                            }
                            else
                            {
                                Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractorThr", "Помилка відправки " + doc?.FirstOrDefault()?.Message);
                                // A failed send with no messages produces no log entry and no
                                // rejection.
                                if (doc.Count > 0)
                                {
                                    sendErrText = doc[0].Message;
                                    sb.AppendLine(String.Format(_BaseTextTemplate, (string)(docInfo.CharCode + " " + docInfo.FullName),
                    PeriodInfo.GetPeriodAnsiName(perDate, EPeriodType.Month, true)) +
                    $" не відправлено контрагенту - {ptnTaxCode} {ptnName}.\r\n  Причина:" + doc[0].Message);
                                }
                            }

                            if (sb.Length > 0)
                                OnSaveLogEvent(new AutoProcessLoggerEventArgs(docInfo.Code, _Ctx.FirmCode, _Ctx.IdUser, sb.ToString(), sendErrText));
                        }
                        catch (Exception ex)
                        {
                            Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractorThr", "Помилка " + ex.ToString());
                            // An exception raised while a stop is requested is dropped without
                            // logging or rejection.
                            if (tparam.StopImmediatelyEventHandler(this))
                            {
                                return;
                            }
                            DateTime perDate = docInfo.DocDate.HasValue
                                ? docInfo.DocDate.Value.AddDays(1 - docInfo.DocDate.Value.Day)
                                : new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                            // заповнюємо змінні, пов'язані з контрагентом
                            string ptnTaxCode = docInfo.Edrpou;
                            string ptnName = docInfo.DocPtnName;
                            string text = String.Format(_BaseTextTemplate, (string)(docInfo.CharCode + " " + docInfo.FullName),
                                PeriodInfo.GetPeriodAnsiName(perDate, EPeriodType.Month, true)) +
                                $"не відправлено контрагенту  - {ptnTaxCode} {ptnName}.\r\n  Під час відправки виникла помилка: " +
                                ex.GetBaseException().Message;
                            // When the error text begins with that mail-send line, the generic
                            // prefix and that line are removed together, leaving only the rest of
                            // the message.
                            text = text.Replace("Під час відправки виникла помилка: SpecOp error: Помилка відправки пошти\r\n", "");
                            var flds = ObjHelper.GetReps.GetCardFieldsData(docInfo.Code, new string[] { "CODE" });
                            if (flds != null && flds.ContainsKey("CODE"))
                            {
                                irtfs.AddRejectedDoc(docCode, _Ctx.FirmCode, 4, (int)_LogEnumName);
                                OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, docInfo.Code, text));
                            }
                            else
                            {
                                OnSaveLogEvent(new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, text));
                            }
                            MELVILIA.Config.Logger.LogException("PrimarySendToContProcItem.ProcessSendPrimaryToContractorThr", ex);
                        }
                        // With fewer than 100 documents onepercent is 0 and every document reports
                        // progress. Otherwise only multiples of onepercent report. Example: 500
                        // documents give 5, so every fifth document reports.
                        int onepercent = _AllDocCnt / 100;
                        Interlocked.Increment(ref _Processed);
                        if (ProgressEvent != null && (onepercent == 0 || (_Processed % onepercent) == 0))
                            ProgressEvent(null, new ProgressEventArgs() { Max = _AllDocCnt, Cur = _Processed });
                    }
                }
                else
                    tparam.BeginSendWaitHandle.Set();
                Logger.LogTrace(PRIMARY_LOG_NAME + ": ProcessSendPrimaryToContractorThr", "Завершення відправки");
            }
            catch (Exception ex)
            {
                MELVILIA.Config.Logger.LogException(ex);
                ((ProcSendContractorThrParam)param).BeginSendWaitHandle.Set();
            }
        }

        /// <summary>
        /// Returns true unless a rule forbids sending. For tax invoices, buyer acceptance,
        /// discrepancy or change-request statuses block the document. Any exchange code other than
        /// Unknown or OutUPS also blocks it. OutUPS with a person status set and a change request,
        /// discrepancy, Deleted, DoveDelivered or WaitToSign state allows sending again. Example:
        /// OutUPS with BuyerDiscrepancy is first blocked by the switch, then allowed. Primary
        /// documents are blocked only when their date equals MinValue, and a null date passes.
        /// </summary>
        protected virtual bool CanProcessSendContractor(RTFDoc.PrimaryDocInfo docInfo, bool isPrimary)
        {
            bool resultCanSend = true;
            IDFDocs idfdocs = MELVILIAEnvironment.GetObject<IDFDocs>();
            if (!isPrimary)
            {
                // перевірка стану документа з боку отримувача
                if (docInfo.SendPersonStatus.HasValue)
                {
                    switch (docInfo.SendPersonStatus.Value)
                    {
                        case NaklStatus.BuyerAccepted:
                        case NaklStatus.BuyerAcceptedWithNeuts:
                        case NaklStatus.BuyerDiscrepancy:
                        case NaklStatus.BuyerChangeRequest:
                            resultCanSend = false;
                            break;
                    }
                }

                if (docInfo.XChgCode.HasValue)
                {
                    if (docInfo.XChgCode.Value != (DFXchgCode)DFXchgCode.Unknown && docInfo.XChgCode.Value != (DFXchgCode)DFXchgCode.OutUPS)
                        resultCanSend = false;
                    else if (docInfo.XChgCode.Value == (DFXchgCode)DFXchgCode.OutUPS && docInfo.SendPersonStatus.HasValue &&
                        (docInfo.SendPersonStatus.Value == (NaklStatus)NaklStatus.BuyerChangeRequest
                        || docInfo.SendPersonStatus.Value == (NaklStatus)NaklStatus.BuyerDiscrepancy
                        || docInfo.SendStt == (DocSendStt)DocSendStt.Deleted
                        || docInfo.SendStt == (DocSendStt)DocSendStt.DoveDelivered
                        || docInfo.SendStt == (DocSendStt)DocSendStt.WaitToSign
                        ))
                        resultCanSend = true;
                }
            }
            else
            {
                if (docInfo.DocDate == DateTime.MinValue)
                {
                    resultCanSend = false;
                }
            }
            return resultCanSend;
        }
        
        protected virtual bool CanProcessAccordingToFilter(RTFDoc.PrimaryDocInfo docInfo, bool isPrimary)
        {
            // Passes a null log list, which the primary worker relies on.
            return CanProcessAccordingToFilter(docInfo, isPrimary, null);
        }

        protected virtual bool CanProcessAccordingToFilter(RTFDoc.PrimaryDocInfo docInfo, bool isPrimary, List<LogDocItem> log)
        {
            ObjHelper.GetReps.GetCardFieldsData(docInfo.Code, new string[] { "CRTUSER", "MODUSER" });

            // Applies only to tax invoices when RstSendOnlyRegRK is on. A D2 form with an Unknown
            // exchange code is refused when its speciality is the carrier, or when its
            // tax-authority status is not ExchangeHold. A null exchange code does not equal
            // Unknown, so it passes.
            if (!isPrimary && _Sett.RstSendOnlyRegRK)
            {
                if (docInfo.XChgCode == DFXchgCode.Unknown)
                {
                    if (NaklFunction.IsD2Form(docInfo.FormCode))
                    {
                        if (docInfo.ProcSpec == NaklProcSpeciality.Перевізник)
                            return false;
                        else if (!docInfo.SendDPAStatus.HasValue || docInfo.SendDPAStatus.Value != NaklStatus.ExchangeHold)
                            return false;
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// A document counts as blocked when it has a lock resource id, except for the Print, Open,
        /// Copy and CheckMail actions. The list is created even when nothing is added, and blocked
        /// items are appended as "[number] - name".
        /// </summary>
        protected virtual bool CheckForBlocking(RTFDoc.PrimaryDocInfo docInfo, string actionName, ref List<string> blockedList)
        {
            bool blocked = ObjHelper.GetBlockedResource.GetDocResourceID(docInfo.Code) != Guid.Empty;

            if (blocked)
            {
                if (actionName == "Print" ||
                    actionName == "Open" || actionName == "Copy" || 
                    actionName == "CheckMail")
                {
                    blocked = false;
                }
            }

            string itemText = String.Format("[{0}] - {1}", docInfo.DocNum, docInfo.DocName);

            if (blockedList == null)
                blockedList = new List<string>();

            if (blocked)
            {
                blockedList.Add(itemText);
            }

            return blocked;
        }

        /// <summary>
        /// Метод отримання дозволеної кількості потоків.
        /// </summary>
        protected virtual int GetAllowedThreadCount(RTFDoc.PrimaryDocInfoList docs)
        {
            // Does not depend on docs. Example: a configured count of 2 on a 4-processor machine
            // gives 8 threads.
            int res = ObjHelper.GetRTFs.GetAutoprocThrdCnt() * Environment.ProcessorCount;
            Logger.LogDebug("PrimarySendToContProcItem.GetAllowedThreadCount", "Contr: threads = " + res);
            return res;
        }

        protected List<SDoc> DefaultDocTypes
        {
            // Builds a new list from the document-type reference rows on every read, so callers
            // may modify it freely.
            get
            {
                List<SDoc> docs = new List<SDoc>();
                foreach (ZvitData.RTFTmplDS.HBSDOCRow row in AutoProcHelper.GetHBSDOCType(false))
                {
                    docs.Add((SDoc)row.CODE);
                }
                return docs;
            }
        }

        List<IMailRcvModifiedItem> _ModifiedDocs = new List<IMailRcvModifiedItem>();

        /// <summary>
        /// The pipelines append to this list after their workers join. The setter replaces the list
        /// used by later appends.
        /// </summary>
        public List<IMailRcvModifiedItem> ModifiedDocs
        {
            get { return this._ModifiedDocs; }
            set {  this._ModifiedDocs = value; }
        }

        #region Константи

        /// <summary>
        /// Shared by both document pipelines and the answer method. topCall enables the start,
        /// total and summary log entries and the count query.
        /// </summary>
        private delegate void ProcessSendEventHandler(ProcStopImmediatelyEventHandler stopImmediately, bool topCall);

        /// <summary>
        /// Appended to the success text when the partner check reports a mismatch for the document.
        /// </summary>
        public const string DOC_SENT_EDK_MISMATCH = "; дані контрагента у документі відрізняються від відповідних даних Єдиного довідника контрагентів";

        private const string NAKL_LOG_NAME = "Авто відправка ПН контрагенту";
        private const string PRIMARY_LOG_NAME = "Авто відправка первинних";

        /// <summary>
        /// {0} takes the code and name of the document and {1} the period name. The trailing space
        /// lets callers append the outcome text directly.
        /// </summary>
        private static readonly string _BaseTextTemplate = "Документ {0} з періоду {1} ";

        private static readonly string NAKL_SEND_START = "Розпочато процедуру по відправці ПН/РК/АН/РК(АН) контрагенту";
        private static readonly string RTF_SEND_START = "Розпочато процедуру по відправці первинних документів контрагенту";

        /// <summary>
        /// {0} takes the expected total. The matching sent-count templates take _SentDocCnt.
        /// </summary>
        private static readonly string NAKLS_ALL = "Загальна кількість ПН/РК/АН/РК(АН), які підлягають відправці контрагенту - {0}";
        private static readonly string NAKLS_SENT_ALL = "Загальна кількість ПН/РК/АН/РК(АН), які відправлено контрагенту - {0}";

        private static readonly string RTF_ALL = "Загальна кількість первинних документів, які підлягають відправці контрагенту - {0}";
        private static readonly string RTF_SENT_ALL = "Загальна кількість первинних документів, які відправлено контрагенту - {0}";

        #endregion
    }
}
