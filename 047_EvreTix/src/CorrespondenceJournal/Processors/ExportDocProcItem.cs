/*
 * Exports changed documents to an external accounting system, or sends their statuses there, on a
 * background thread. InitAfterCreate stores the settings and ModifiedDocs supplies the document
 * list, so both must be set before Run. Run logs the start, packs the list and this item's log,
 * status and stop callbacks into an ExportDocProcParams, and runs ProcessExportDocsToERPTh on a
 * new thread. It then pumps the Windows Forms message loop until that thread ends and logs how
 * many documents were exported. The worker puts new documents first, exports them and stores the
 * returned id, and for older ones sends statuses under that stored id.
 */
using miveno;
using System;
using System.Collections.Generic;
using System.Text;
using ZvitClientInterface;
using ZvitInterface;
using ZvitShared.AutomaticProcessing;
using ZvitShared.AutomaticProcessing.Processors;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;
using ZvitShared.MailFiltering;

namespace EvreTix.CorrespondenceJournal.Processors
{
    public class ExportDocProcItem : IAutoProcItem
    {
        #region Поля и свойтсва

        private LogEnum _LogEnumName = LogEnum.AutoImp_Documents_Start;
        /// <summary>
        /// Set only by InitAfterCreate; the worker thread reads it, so InitAfterCreate has to run
        /// before Run.
        /// </summary>
        private AutoExportERPDocSett _Sett = null;
        public LogEnum LogEnumName
        {
            get { return _LogEnumName; }
            set { _LogEnumName = value; }
        }

        public AutoProcItemSettBase Settings
        {
            get { return _Sett; }
        }

        public Type MonitorType
        {
            get { return _MonitorType; }
        }

        public bool NeedRefreshMonitor
        {
            get { return true; }
        }

        public bool PreStart()
        {
            return true;
        }

        public PreStartResult PreStartAndGatherSignNeeds()
        {
            return null;
        }

        private Type _MonitorType = null;
        public event EventHandler<AutoProcessLoggerEventArgs> LoggerEvent = null;

        public event EventHandler<AutoProcessLoggerEventArgs> StatusEvent = null;
        public event EventHandler<ProgressEventArgs> ProgressEvent = null;

        /// <summary>
        /// The worker reaches this through SaveLogHandler, so LoggerEvent subscribers run on the
        /// worker thread, not the UI thread; calls with a null item or null args are dropped.
        /// </summary>
        public void OnSaveLogEvent(IAutoProcItem procItem, AutoProcessLoggerEventArgs args)
        {
            if (procItem == null || args == null) return;
            if (LoggerEvent != null) LoggerEvent(procItem, args);
        }

        /// <summary>
        /// Same forwarding for StatusEvent; the worker uses it for transient "in progress" and "no
        /// connection" messages.
        /// </summary>
        public void OnUpdateStatusEvent(IAutoProcItem procItem, AutoProcessLoggerEventArgs args)
        {
            if (procItem == null || args == null) return;
            if (StatusEvent != null) StatusEvent(procItem, args);
        }

        /// <summary>
        /// Counts successful exports. It is only incremented on the worker thread and read in Run
        /// after the thread has joined. It is reset at the start of each run.
        /// </summary>
        private int _ExportDocCount = 0;
        #endregion
        public void InitAfterCreate(Type monitorType, AutoProcItemSettBase sett, Ctx context)
        {
            _MonitorType = monitorType;
            // The cast throws InvalidCastException if the settings are not AutoExportERPDocSett.
            _Sett = (AutoExportERPDocSett)sett;
        }

        public void Run(ProcStopImmediatelyEventHandler stopImmediately, ProcReceiveMailImmediatelyEventHandler receiveMailImmediately)
        {
            _ExportDocCount = 0;
            if (ProgressEvent != null) ProgressEvent(null, new ProgressEventArgs());
            // The start message shows the size of the whole list, before any filtering by document
            // type.
            OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(Client.Globals.CurrentFirm, Client.Globals.UserID, string.Format(Properties.Resources.AutoImpStartMsg, _ModifiedDocs.Count)));
            ExportDocProcParams Params = new ExportDocProcParams();
            Params.ModifiedDocs = _ModifiedDocs;
            Params.CurrProcItem = this;
            Params.StopImmediateHandler = stopImmediately;
            Params.SaveLogHandler = this.OnSaveLogEvent;
            Params.UpdateStatusHandler = this.OnUpdateStatusEvent;
            System.Threading.Thread updThread = new System.Threading.Thread(ProcessExportDocsToERPTh);
            updThread.Start(Params);
            // Join(100) returns false while the worker is still running; DoEvents between waits
            // keeps the UI responsive, which blocking on Join alone would freeze.
            while (!updThread.Join(100))
            {
                System.Windows.Forms.Application.DoEvents();
            }

            // Read only after the worker has joined, so every increment is already visible.
            OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(Client.Globals.CurrentFirm, Client.Globals.UserID, string.Format("Передано документів: {0}", _ExportDocCount)));
        }

        #region Приватные методы

        private void ProcessExportDocsToERPTh(object par)
        {
            ExportDocProcParams Params = par as ExportDocProcParams;
            // An empty or missing list ends the worker without any message, and Run then reports
            // zero.
            if (Params == null || Params.ModifiedDocs.Count == 0) return;

            // The run stops with a status message when the export library is unavailable, no
            // ERPGuid is configured, or ResetERPCallback returns true.
            if (!miveno.Library.ExportAvailable() || string.IsNullOrEmpty(_Sett.ERPGuid) || ERPHelper.ResetERPCallback(new Guid(_Sett.ERPGuid)))
            {
                Params.UpdateStatusHandler(Params.CurrProcItem, new AutoProcessLoggerEventArgs(Client.Globals.CurrentFirm, Client.Globals.UserID, "Передача документів в облікову систему неможливо - відсутнє з'єднання"));
                return;
            }

            bool CanExportDocs = _Sett.ExportDocument;
            bool CanSendStatuses = _Sett.SendStatuses;
            // The comparison is reversed: b against a, and bool.CompareTo ranks true above false,
            // so new items come first. For example, [old, new, old] becomes [new, old, old]. The
            // list is sorted in place, so this is the same list that ModifiedDocs returns.
            Params.ModifiedDocs.Sort((Comparison<IMailRcvModifiedItem>)((IMailRcvModifiedItem a, IMailRcvModifiedItem b) => { return b.IsNew.CompareTo(a.IsNew); }));//сначала обрабатываем новые документы
            foreach (IMailRcvModifiedItem Item in Params.ModifiedDocs)
            {
                // Stopping is checked once per document, so the document in progress is always
                // finished.
                if (Params.StopImmediateHandler(Params.CurrProcItem)) return;
                long CardCode = Item.CardCode;
                SDoc DocType = ObjHelper.GetRTFs.GetSDocType(CardCode);
                // Documents whose type is not in DocTypesList are skipped without a log entry.
                if (_Sett.DocTypesList.Contains((int)DocType))
                {
                    // A new document with exporting turned off matches neither branch and is left
                    // alone.
                    if (Item.IsNew && CanExportDocs)
                    {
                        Params.UpdateStatusHandler(Params.CurrProcItem, new AutoProcessLoggerEventArgs(Client.Globals.CurrentFirm, Client.Globals.UserID, string.Format("Триває експорт документа - '{0}'", Item.DocName)));
                        int NewDocID = 0;
                        try
                        {
                            // Only the first exported item is sent, and its bytes are decoded with
                            // the Windows-1251 code page.
                            List<ZDocExpItem> ExportedDocs = DocOperations.ExportToXml(CardCode, true);
                            string DocText = System.Text.Encoding.GetEncoding(1251).GetString(ExportedDocs[0].FileBody);
                            // NewDocID is passed by ref; a non-zero value on return is the only
                            // sign of success.
                            miveno.Library.ExportDoc((int)DocType, Item.CharCode, DocText, true, ref NewDocID);

                            if (NewDocID != 0)
                            {
                                //Записываем идентификатор экспортируемого документа
                                ObjHelper.GetReps.SaveExchangeDocId(NewDocID.ToString(), CardCode);
                                Params.SaveLogHandler(Params.CurrProcItem, new AutoProcessLoggerEventArgs(CardCode, Client.Globals.CurrentFirm, Client.Globals.UserID, string.Format("Експортовано успішно документ в облікову систему - {0}", Item.DocName), null));
                                _ExportDocCount++;
                            }
                        }
                        catch
                        {
                            // Any exception counts as failure, and the log line below does not
                            // include its details.
                            NewDocID = 0;
                        }
                        // Both a zero id and an exception end up here, so each failure is logged
                        // once.
                        if (NewDocID == 0)
                        {
                            Params.SaveLogHandler(Params.CurrProcItem, new AutoProcessLoggerEventArgs(CardCode, Client.Globals.CurrentFirm, Client.Globals.UserID, string.Format("Помилка експорта документа в облікову систему - {0}", Item.DocName), null));
                        }
                    }
                    else if (!Item.IsNew && CanSendStatuses)
                    {
                        try
                        {
                            string DocId = ObjHelper.GetReps.GetExchangeDocId(CardCode);
                            // A document with no stored exchange id has its status skipped without
                            // a log entry.
                            if (!string.IsNullOrEmpty(DocId))
                            {
                                // -1 is the default sent for a status that is not looked up; for
                                // types other than bills, DocStatus stays -1.
                                int DocStatus = -1;
                                int SignatureStatus = -1;
                                if (DocType == SDoc.Bill || DocType == SDoc.ReturnBill)
                                {
                                    ObjHelper.GetNakl.GetNaklSendStatuses(CardCode, null, out DocStatus, out SignatureStatus);
                                }
                                else
                                {
                                    SignatureStatus = (int)ObjHelper.GetReps.GetDocSTT(CardCode);
                                }
                                // A DocStatus of 100 is sent as -1.
                                if (DocStatus == 100) DocStatus = -1;

                                Params.UpdateStatusHandler(Params.CurrProcItem, new AutoProcessLoggerEventArgs(Client.Globals.CurrentFirm, Client.Globals.UserID, string.Format("Триває передача статуса документа - '{0}'", Item.DocName)));
                                miveno.Library.SetDocStatuses(DocId, (int)DocType, DocStatus, SignatureStatus);
                                Params.SaveLogHandler(Params.CurrProcItem, new AutoProcessLoggerEventArgs(CardCode, Client.Globals.CurrentFirm, Client.Globals.UserID, string.Format("Передача статуса документа в облікову систему - {0}", Item.DocName), null));
                            }
                        }
                        catch
                        {
                            // An exception from the id lookup, the status lookup or the send is
                            // logged as one failure for this document, and the loop continues.
                            Params.SaveLogHandler(Params.CurrProcItem, new AutoProcessLoggerEventArgs(CardCode, Client.Globals.CurrentFirm, Client.Globals.UserID, string.Format("Помилка передачі статуса документа в облікову систему - {0}", Item.DocName), null));
                        }
                    }
                }
            }

        }

        public List<IMailRcvModifiedItem> ModifiedDocs
        {
            get { return _ModifiedDocs; }
            set { _ModifiedDocs = value; }
        }
        private List<IMailRcvModifiedItem> _ModifiedDocs = new List<IMailRcvModifiedItem>();

        #endregion
    }

    /// <summary>
    /// Carries the list and callbacks to the worker thread as a single object argument, which the
    /// worker casts back with "as".
    /// </summary>
    public class ExportDocProcParams
    {
        public List<IMailRcvModifiedItem> ModifiedDocs { get; set; }
        public IAutoProcItem CurrProcItem { get; set; }
        public SaveLogEventHandler SaveLogHandler { get; set; }
        public UpdateStatusEventHandler2 UpdateStatusHandler { get; set; }
        public ProcStopImmediatelyEventHandler StopImmediateHandler { get; set; }
    }

}
