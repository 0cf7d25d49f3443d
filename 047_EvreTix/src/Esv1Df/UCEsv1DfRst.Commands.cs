/*
 * Holds the toolbar command handlers and tab-control members of the report control. Each handler
 * checks access rights and finds the selected report through the FindCurrent* helpers. It then
 * opens documents through IReps and closes them in finally blocks, and most handlers end by
 * calling RefreshView. RefreshView reloads the grid for the chosen period and keeps a saved
 * selection per period in persel. LoadConfig and SaveConfig store the period, export path and
 * auto-calculation button states in a user config keyed by the control's type name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;
using NPOI.POIFS.Properties;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitClientInterface;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;
using MELVILIA.Config;
using EvreTix.TELDANEX;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.TELDANEX.MothlyPersonification;
using EvreTix.TELDANEX.MothlyPersonification.Export;
using EvreTix.TELDANEX.MothlyPersonification.Import;

namespace EvreTix.Esv1Df
{
    public partial class UCEsv1DfRst : UserControl, ITabUserControl2, ITabPropsDocEditAdapter
    {
        #region execute methods
        /// <summary>
        /// Exports either the current report or every alternative report of the selected
        /// first-level document to PDF. It prints the document, the receipt (Kvt) or both, as
        /// chosen in the dialog. It returns silently when access is denied, when the year-level
        /// report has no card code, or when the dialog is cancelled.
        /// </summary>
        private void exportPDF_Execute(ToolBase tool)
        {
            //Перевірка доступу
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.EXPERTREP, SettingsType.ARM_Exp_ToPDF, true)) return;
            // The year-level report must exist and have a card code, otherwise there is nothing to
            // export.
            Esv1DfRstReport filerep_lev0 = FindCurrentYr();
            if (filerep_lev0 == null || !filerep_lev0.CardCode.HasValue) return;
            Esv1DfRstReport currrep = FindCurrentRep();
            // Only a stored, non-virtual report with a card code counts as assigned; the flag is
            // passed to the print dialog.
            bool isCurrRepAssigned = (currrep != null && !currrep.IsVirtual && currrep.CardCode.HasValue);
            // unblock is true only for the six listed send states and is handed to the dialog
            // together with isCurrRepAssigned.
            bool unblock = (filerep_lev0.SendStt == DocSendStt.CONTROLED || filerep_lev0.SendStt == DocSendStt.SRVRECEIVED || filerep_lev0.SendStt == DocSendStt.LOAD || filerep_lev0.SendStt == DocSendStt.PROCESSED || filerep_lev0.SendStt == DocSendStt.PROCESSING || filerep_lev0.SendStt == DocSendStt.ASSIGNED);
            Boolean print;
            Boolean all;
            Boolean kvt;
            // The dialog choices are copied into locals inside the using block, because the form
            // is disposed when the block ends.
            using (FormEsv1DfPrintRst frm = new FormEsv1DfPrintRst(isCurrRepAssigned, unblock))
            {
                object wait_screen = null;
                try
                {
                    // DoEvents lets pending UI messages be handled before the wait screen is
                    // shown.
                    Application.DoEvents();
                    wait_screen = Client.Globals.MainWindow.ShowWaitScreen();
                    // A return from inside the try still runs the finally, so the wait screen is
                    // hidden on cancel too, and the using block disposes the form.
                    if (frm.ShowDialog(this) != DialogResult.OK) return;
                }
                finally
                {
                    if (wait_screen != null) Client.Globals.MainWindow.HideWait(wait_screen);
                }
                print = frm.PrintDoc;
                // all holds the inverse of the dialog's All flag. True here means only the current
                // report is exported; false collects every alternative report.
                all = !frm.All;
                kvt = frm.Kvt;
            }


            // At least one of document or receipt printing must be chosen to continue.
            if (!print && !kvt) return;

            //Перелік документів для друку
            List<Esv1DfRstReport> docreps = new List<Esv1DfRstReport>();
            //Виведення на друк одного або декількох документів
            if (all)
            {
                docreps.Add(currrep);
            }
            else
            {
                //Знайти перший рівень обраного документу
                Esv1DfRstReportLevel1 filerep_lev1 = FindCurrentLev1();
                if (filerep_lev1 != null)
                {
                    //Знайти всьі альтернативні документи
                    List<Esv1DfRstReport> allreps = GetAllReports(filerep_lev1);
                    // A null or empty result leaves docreps empty, which ends the method at the
                    // next check.
                    if (allreps != null && allreps.Any()) docreps.AddRange(allreps);
                }
            }
            if (!docreps.Any()) return;

            IReps ireps = ObjHelper.GetReps;
            List<ZDocumentImplData> zdatas = new List<ZDocumentImplData>();
            // ok starts true, so the success message shows unless a print call returns false.
            bool ok = true;
            try
            {
                //Відкрити документи для друку
                foreach (Esv1DfRstReport rep in docreps) zdatas.Add(ireps.OpenDocument(rep.CardCode.Value, true));
                                               
                //Друк документів
                using (DocPrint printpdf = new DocPrint())
                {
                    // exportPath is handed to DocPrint and read back afterwards. A folder chosen
                    // during export therefore becomes the next default, and SaveConfig persists
                    // it.
                    printpdf.ExportPath = exportPath;
                    // When both are chosen, a single call with PdfKvtPrintType.Both is used; & on
                    // two bools gives the same result as &&.
                    if (kvt & print) { ok = printpdf.PrintDocumentsToPdf(zdatas, SubSystems.ESV_PDFO, null, null, PdfKvtPrintType.Both); }
                    else if (kvt) ok = printpdf.PrintDocumentsKvtToPdf(zdatas, SubSystems.ESV_PDFO, null, null);
                    else if (print) ok = printpdf.PrintDocumentsToPdf(zdatas, SubSystems.ESV_PDFO, null, null, PdfKvtPrintType.None);
                    else ok = true;
                    exportPath = printpdf.ExportPath;
                }
            }
            finally
            {
                // Every document that was added to zdatas is closed and disposed, even if opening
                // a later one or printing throws.
                foreach (ZDocumentImplData data in zdatas)
                {
                    //Закрити документ
                    ireps.CloseDocument(data.FCardCode);
                    //Звільнити памент
                    data.Dispose();
                }

            }
            //Вивести поведомлення
            if (ok) ZvitClientInterface.MsgBox.Show("Експорт документів в PDF завершено успішно", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Checks the selected first-level document and all its child cards. It shows the errors
        /// grouped by document and stores each document's error list.
        /// </summary>
        public void check_doc_Execute(ToolBase tool)
        {
            //Перевірка клієнтської оболонки на права виконання
            if (!isActionAccess(SettingsType.ARM_1P_Check, CurrFormReadonly)) return;
            //Отримати поточний документ
            Esv1DfRstReportLevel1 repLv1 = FindCurrentLev1();
            // The null-conditional makes both a missing report and a missing card code end the
            // command.
            if (repLv1?.CardCode == null) return;
            //Перевірка блокування документу
            if (CheckBlocking(repLv1, true)) return;

            Int64 code = repLv1.CardCode.Value;
            // A non-positive code skips the whole check, including the final refresh.
            if (code > 0)
            {
                // The document is opened only to read its state. Signing data is attached first if
                // it is absent, and then only INPROCESS or OUTPROCESS lets the check go on; a null
                // document also continues. The finally closes it even on the early return.
                var doc = ObjHelper.GetReps.OpenDocumentForProp(code, false);
                try
                {
                    if (doc != null)
                    {
                        if (doc.FDocSignData == null)
                        {
                            var dt = ObjHelper.GetReps.GetDocumentSigningData(code);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                doc.FDocSignData = dt[0];
                            }
                        }

                        if (doc.FDocState != DocState.INPROCESS && doc.FDocState != DocState.OUTPROCESS)
                        {
                            return;
                        }
                    }
                }
                finally
                {
                    ObjHelper.GetReps.CloseDocument(code);
                }
                // The parent code comes first, followed by each child card code read from the CODE
                // column.
                List<long> codes = new List<long>();
                codes.Add(code);
                using (var dtP = ObjHelper.GetReps.GetCardCodesByIdParent(code))
                {
                    foreach (DataRow r in dtP.Rows)
                        codes.Add(Convert.ToInt64(r["CODE"]));
                }
                if (codes.Count > 0)
                {
                    List<DocErrorInfo> errs = null;
                    object wait_object = null;
                    try
                    {
                        wait_object = Client.Globals.MainWindow.ShowWait(Properties.MonthPers.WaitCheckDoc);
                        this.Cursor = Cursors.WaitCursor;
                        (wait_object as UserControl).Refresh();
                        // The check runs behind a wait indicator and wait cursor, which the
                        // finally restores even if the call throws.
                        errs = ObjHelper.GetReps.CheckDocumentList(codes, true);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        Client.Globals.MainWindow.HideWait(wait_object);
                    }

                    if (errs.Count > 0)
                    {
                        // Errors are grouped by runs of the same cardCode. When the code changes,
                        // the list collected so far is saved for the previous code (null if empty)
                        // and a new heading with the document name starts in the text. Example:
                        // errors A, A, B first save a null list for code 0, then save A's two
                        // errors when B appears.
                        long cardcode = 0;
                        StringBuilder sb = new StringBuilder();
                        DocErrorInfoList list = new DocErrorInfoList();
                        foreach (DocErrorInfo e in errs)
                        {
                            if (cardcode != e.cardCode)
                            {
                                sb.Append(Environment.NewLine + Environment.NewLine);
                                sb.Append(e.docName + Environment.NewLine);

                                if (list.Count == 0)
                                    list = null;
                                ObjHelper.GetReps.SaveDocErrorInfo(cardcode, list);
                                list = new DocErrorInfoList();
                            }
                            list.Add(new ErorrInfoImpl(ErrorInfoKind.DATA, e.docFieldName, e.errorMessage, e.line));
                            sb.Append(string.Format("\t- {0} : {1}", e.line > 0 ? "рядок " + e.line.ToString() + " " : string.Empty, e.errorMessage + Environment.NewLine));
                            cardcode = e.cardCode;
                        }
                        // The last group has no later code change, so it is saved after the loop.
                        if (list.Count == 0)
                            list = null;
                        ObjHelper.GetReps.SaveDocErrorInfo(cardcode, list);
                        // The year combo text must parse as an integer; otherwise Int32.Parse
                        // throws.
                        FormTextPrm.CallFormTextPrm(Int32.Parse(ucComboYear.Text), sb.ToString(), Properties.MonthPers.CheckResult);
                    }
                    else
                    {
                        ZvitClientInterface.MsgBox.Show(Properties.MonthPers.NoErrors, MessageBoxButtons.OK);
                    }
                }
                // Runs whether or not errors were found, as long as the code was positive.
                RefreshView();
            }
        }

        /// <summary>
        /// Exports the year-level report to DBF after checks for access, blocking and licensing.
        /// </summary>
        private void exportMonthPersDBF_Execute(ToolBase tool)
        {
            //Перевірка клієнтської оболонки на права виконання
            if (!isActionAccess(SettingsType.ARM_States_ToSite, CurrFormReadonly)) return;
            //Отримати поточний документ
            Esv1DfRstReportLevel1 repLv1 = FindCurrentLev1();
            //Перевірка можливості експорту
            if (repLv1?.CardCode == null) return;
            //Перевірка блокування документу
            if (CheckBlocking(repLv1, true)) return;
            // Blocking is checked on the first-level document, but the export itself uses the
            // year-level report's card code and period.
            Esv1DfRstReport repCurrYear = FindCurrentYr();
            if (repCurrYear?.CardCode == null) return;
            //Перевірка захисту
            int sec = 0;
            IProtect sec_tmp = MELVILIAEnvironment.GetObject<IProtect>();
            // The protection result is cast to int, and zero is the only value that allows the
            // export.
            sec = (int)sec_tmp.CanProcessDocDate(Client.Globals.CurrentFirm, repCurrYear.CharCode, repCurrYear.PerDate.Value, 10, ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization, SubSystems.ESV_PERS, Client.Globals.InteropMode == PrgInteropMode.Completed);
            // Even when the date check passes, Completed interop mode also requires the EXPERTPAY
            // module. Otherwise sec is set to a nonzero value so the error branch runs.
            if (sec == 0 && Client.Globals.InteropMode == PrgInteropMode.Completed && !sec_tmp.CanRunModule(Client.Globals.CurrentFirm, SubSystems.EXPERTPAY))
            { //Відсутній модуль "Експерт-Сплата"
                sec = -14;
            }
            if (sec == 0)
            {

                object wait_object = null;
                try
                {
                    wait_object = Client.Globals.MainWindow.ShowWait(Properties.MonthPers.WaitingExportDBF);
                    (wait_object as UserControl).Refresh();
                    ExportMonthPers exp = new ExportMonthPers();
                    // PerDate.Value requires the year report to have a period date and throws
                    // InvalidOperationException if it has none.
                    exp.ExportToDBF(repCurrYear.CardCode.Value, repCurrYear.CharCode, repCurrYear.PerDate.Value);
                }
                finally
                {
                    if (wait_object != null)
                    {
                        Client.Globals.MainWindow.HideWait(wait_object);
                    }
                }
            }
            else
            {
                // A value of -4 shows CmplInvalid; any other nonzero value shows the licence
                // warning.
                ZvitClientInterface.MsgBox.Show(sec == -4 ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void consolidate_mnthPers_Execute(ToolBase tool)
        {
            // Delegates directly, with no access check in this handler.
            ConsolidateReps();
        }

        /// <summary>
        /// Imports rows from a DBF file into the current alternative report on a background thread,
        /// then shows a protocol and marks the first-level document and its children with status 1.
        /// Because the method is async void, the UI stays responsive during the await.
        /// </summary>
        private async void addrowsFromDBFMonthPers_Execute(ToolBase tool)
        {
            //Перевірка клієнтської оболонки на права виконання
            if (!isActionAccess(SettingsType.ARM_1P_Check, CurrFormReadonly)) return;
            //Перевірка документа, рядки якого редагуються
            Esv1DfRstReportLevel1 repLv1 = FindCurrentLev1();
            if (repLv1?.CardCode == null) return;
            //Перевірка документа, рядки якого імпортуються
            Esv1DfRstReport repCurrYear = FindCurrentYr();
            if (repCurrYear?.CardCode == null) return;
            //Перевірка документа-альтернативи, рядки якого використовуються для формування ІО 
            Esv1DfRstReport repCurrRep = FindCurrentRep();
            // Three reports are needed: the first-level one for state, blocking and status; the
            // year one; and the current alternative, whose form code, card code and period drive
            // the import.
            if (repCurrRep?.CardCode == null) return;

            //Перевірка документа, рядки якого редагуються на документообіг
            var doc = ObjHelper.GetReps.OpenDocumentForProp(repLv1.CardCode.Value, false);
            // Applies the same state gate as check_doc_Execute: only INPROCESS or OUTPROCESS
            // continue, and the document is closed in the finally.
            try
            {
                if (doc != null)
                {
                    if (doc.FDocSignData == null)
                    {
                        var dt = ObjHelper.GetReps.GetDocumentSigningData(repLv1.CardCode.Value);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            doc.FDocSignData = dt[0];
                        }
                    }

                    if (doc.FDocState != DocState.INPROCESS && doc.FDocState != DocState.OUTPROCESS)
                    {
                        return;
                    }
                }
            }
            finally
            {
                ObjHelper.GetReps.CloseDocument(repLv1.CardCode.Value);
            }
            //Перевірка блокування документу, рядки якого редагуються
            if (CheckBlocking(repLv1, true)) return;
            //Вибір імпортуємого файлу
            String filepath = String.Empty;
            // DOS is the preselected code page; the dialog can change both the path and the code
            // page through the ref parameters.
            CodePage pp = CodePage.DOS;
            // A cancelled dialog or an empty path stops the import.
            if (!FormAddRows.CallFormAddRows(ref filepath, ref pp) || String.IsNullOrEmpty(filepath)) return;

            object wait_object = null;
            // The stopwatch measures from before the wait screen until the import task finishes.
            Stopwatch stw = Stopwatch.StartNew();
            StringBuilder sb = new StringBuilder();
            try
            {
                //Включення активного курсора
                wait_object = Client.Globals.MainWindow.ShowWait(Properties.MonthPers.WaitingImportDBF);
                Cursor = Cursors.WaitCursor;
                //Импорт рядків з файлу DBF
                AddRowsDBFParams prms = new AddRowsDBFParams(repCurrRep.FormCode, filepath, sb, repCurrRep.CardCode.Value, pp, repCurrRep.PerDate.Value);
                // AddRowsFromDBF runs on a thread pool thread and writes its messages into sb. The
                // UI thread reads sb only after the await completes.
                await Task.Run(() => AddRowsFromDBF(prms));
            }
            finally
            {
                //Виключення активного курсора
                Cursor = Cursors.Default;
                // The wait screen is hidden even if the import throws.
                Client.Globals.MainWindow.HideWait(wait_object);
            }

            stw.Stop();
            // An empty log means the import produced no messages, so a success line is written
            // instead.
            if (sb.Length == 0) sb.Append("Імпорт виконано вдало.");
            // Each insert goes to index 0, so the header ends up in reverse order of these calls:
            // rule, title, rule, then the time line.
            sb.Insert(0, DateTime.Now.ToString() + " " + "Початок імпорту даних" + Environment.NewLine + Environment.NewLine);
            sb.Insert(0, "===============================" + Environment.NewLine + Environment.NewLine);
            sb.Insert(0, "Протокол імпорту даних" + Environment.NewLine);
            sb.Insert(0, "===============================" + Environment.NewLine);
            // Integer division truncates the duration, so 2999 ms is shown as 2 seconds.
            sb.Append($"{Environment.NewLine}Тривалiсть iмпорту: {stw.ElapsedMilliseconds / 1000} сек.");
            FormTextPrm.CallFormTextPrm(DateTime.Now.Year, sb.ToString(), "Протокол імпорту даних");

            //Вивести статус імпорту до всіх альтернативних документів
            using (var dtAlt = ObjHelper.GetReps.GetCardCodesByIdParent(repLv1.CardCode.Value))
            {
                // Every child card with a non-null CODE gets status 1, and then the parent gets
                // the same status.
                if (dtAlt != null && dtAlt.Rows.Count > 0)
                {
                    foreach (DataRow r in dtAlt.Rows)
                    {
                        if (r["CODE"] != DBNull.Value)
                        {
                            ObjHelper.GetReps.SaveDocStatus(Convert.ToInt64(r["CODE"]), 1);
                        }
                    }
                }
            }
            //Вивести статус імпорту документа
            ObjHelper.GetReps.SaveDocStatus(repLv1.CardCode.Value, 1);
            RefreshView();
        }

        private void refresh_Execute(ToolBase tool) => RefreshView();

        public void restore_from_trash_Execute(ToolBase tool)
        {
            // Requires permission to restore from trash; the view is refreshed after
            // RestoreFromTrash returns.
            if (!isActionAccess(SettingsType.ARM_States_FromTrash, CurrFormReadonly)) return;
            RestoreFromTrash();
            RefreshView();
        }

        private void sent_document_to_site_Execute(ToolBase tool)
        {
            //Перевірка клієнтської оболонки на права виконання
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.EXPERTREP, SettingsType.ARM_States_ToSite, true)) return;
            //Перевірка наявності документу на сервері
            Esv1DfRstReport filerep = FindCurrentYr();
            // Only the year-level report is sent, and only when it has a card code.
            if (filerep == null || !filerep.CardCode.HasValue) return;
            //Відправка резервної копії документу на сайт
            OnlineManager.SendDocuments(new List<long>() { filerep.CardCode.Value });

        }

        private void get_document_from_site_Execute(ToolBase tool)
        {
            // The main window is refreshed only when GetServerDocuments returns true.
            if (OnlineManager.GetServerDocuments(OnlineRstPart.ESV_ESV1DF, this))
                Client.Globals.MainWindow.RefreshView(true);
        }
        #endregion

        #region ITabUserControl
        /// <summary>
        /// The caption is fixed, and the setter ignores any value given.
        /// </summary>
        public string Caption
        {
            get { return "Об’єднана звітність ПДФО та ЄСВ"; }
            set { }
        }

        /// <summary>
        /// Builds the status text from the year report's send state. For SAVED it uses the report's
        /// Status instead, and for the signing states it uses the sign queue.
        /// </summary>
        public string DocStateText
        {
            get
            {
                // The sign queue is built on every read of the property, even for states that
                // never use it.
                var signers = DocSignHelper.CreateSignQueueList(Client.Globals.CurrentFirm, ZFormPartSubSys.NONE);
                string message = String.Empty;
                Esv1DfRstReport report = FindCurrentYr();
                if (report != null && report.CardCode != null)
                {
                    // GetValueOrDefault maps a null send state to the enum's default value before
                    // the switch.
                    switch (report.SendStt.GetValueOrDefault())
                    {
                        // These states, and any state not listed, leave the message empty.
                        case DocSendStt.ERRSERVER:
                        case DocSendStt.CONTROLED:
                        case DocSendStt.ACTREADY:
                            break;
                        case DocSendStt.SAVED:
                            // A null Status is treated as IN_PROCESS.
                            DocStatus state = report.Status != null ? (DocStatus)report.Status : DocStatus.IN_PROCESS;
                            switch (state)
                            {
                                case DocStatus.IN_PROCESS:
                                case DocStatus.PROGRESS:
                                    message = GalsaRix.RstNavOne2;
                                    break;
                                case DocStatus.REMOVED:
                                    message = GalsaRix.RstNavOne15;
                                    break;
                                case DocStatus.COMPLETED:
                                    message = GalsaRix.RstNavOne3;
                                    break;
                                case DocStatus.FIXED:
                                    message = GalsaRix.RstNavOne4;
                                    break;
                            }
                            break;
                        case DocSendStt.PREPARING:
                            // For PREPARING, SentForSign takes priority over Signed, and Signed
                            // over Rejected; if none matches, the message stays empty.
                            if (SignInfo.ContainsState(signers, DocSignState.SentForSign))
                            {
                                message = GalsaRix.RstNavOne6;
                            }
                            else if (SignInfo.ContainsState(signers, DocSignState.Signed))
                            {
                                message = GalsaRix.RstNavOne7;
                            }
                            else if (SignInfo.ContainsState(signers, DocSignState.Rejected))
                            {
                                message = GalsaRix.RstNavOne8;
                            }
                            break;
                        case DocSendStt.SIGNING:
                            // For SIGNING, Signed wins over Rejected, and RstNavOne9 is the
                            // fallback.
                            if (SignInfo.ContainsState(signers, DocSignState.Signed))
                            {
                                message = GalsaRix.RstNavOne7;
                            }
                            else if (SignInfo.ContainsState(signers, DocSignState.Rejected))
                            {
                                message = GalsaRix.RstNavOne8;
                            }
                            else
                            {
                                message = GalsaRix.RstNavOne9;
                            }
                            break;
                        case DocSendStt.SIGNED:
                            if (SignInfo.ContainsState(signers, DocSignState.Rejected))
                            {
                                message = GalsaRix.RstNavOne8;
                            }
                            else
                            {
                                message = GalsaRix.RstNavOne9;
                            }
                            break;
                        case DocSendStt.EXPORTED:
                        case DocSendStt.RETURNED:
                            message = GalsaRix.RstNavOne9;
                            break;
                        case DocSendStt.SENDED:
                            message = GalsaRix.RstNavOne10;
                            break;
                        case DocSendStt.SRVRECEIVED:
                            message = GalsaRix.RstNavOne11;
                            break;
                        case DocSendStt.LOAD:
                            message = GalsaRix.RstNavOne12;
                            break;
                        case DocSendStt.PROCESSED:
                            message = GalsaRix.RstNavOne13;
                            break;
                        case DocSendStt.PROCESSING:
                            message = GalsaRix.RstNavOne14;
                            break;
                    }
                }
                return message;
            }
            set
            {

            }
        }

        public int VisiblePageCount
        {
            get { return 1; }
        }

        public bool EnableErrorTab
        {
            get { return true; }
        }

        /// <summary>
        /// Saves the config on every close query and always allows the close.
        /// </summary>
        public bool CloseQuery()
        {
            SaveConfig();
            return true;
        }

        /// <summary>
        /// Reloads the grid for the current period while keeping the grid layout and a remembered
        /// selection for each period.
        /// </summary>
        public void RefreshView()
        {
            // A nonzero _LockRefresh suppresses the whole refresh.
            if (_LockRefresh != 0) return;

            // зберегти поточний вибір
            var sel = FindCurrentSelected();

            // The selection is stored under the period date of its first item, or under _PerDate
            // when it is empty or has no date. Returning to a period then restores what was
            // selected there.
            if ((sel != null) && (sel.Count > 0) && sel[0].PerDate.HasValue)
                persel[sel[0].PerDate.Value] = sel;
            else
                persel[_PerDate] = sel;

            var ESV1DF = MELVILIAEnvironment.GetObject<IEsv1Df>();

            // The layout is saved only when the grid already has data, and any failure is ignored.
            if (bsRst.DataSource != null)
            {
                try
                {
                    if (_GridController != null)
                        _GridController.SaveView();
                }
                catch
                {
                    //Do nothing
                }
            }

            // Navigation parameters are rebuilt before the data is fetched.
            _NAV_PARAMS.Rebuild(Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, ZFormPartSubSys.NONE);

            // Recycle chooses between trash rows and normal rows. A missing period combo falls
            // back to the current date and Quarter, and a missing IEsv1Df leaves the data source
            // null.
            if (Recycle)
            {
                bsRst.DataSource = ESV1DF?.GetRstInTrash(Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, _PerCombos?.PerDate ?? DateTime.Now,
                    _PerCombos?.PerType ?? EPeriodType.Quarter, false, Client.Globals.UserID);
            }
            else
            {
                bsRst.DataSource = ESV1DF?.GetRst(Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, _PerCombos?.PerDate ?? DateTime.Now,
                    _PerCombos?.PerType ?? EPeriodType.Quarter, false, Client.Globals.UserID);
            }
            // The grid is bound to the binding source only once; later refreshes replace only
            // bsRst.DataSource.
            if (ugRst.DataSource == null) ugRst.DataSource = bsRst;
            try
            {
                if (_GridController != null)
                    _GridController.LoadView(true, false);
            }
            catch
            {
                //Do nothing
            }

            // TryGetValue sets sel to null when the period has no saved entry, and that null is
            // passed to RestoreSelection.
            persel.TryGetValue(_PerCombos?.PerDate ?? DateTime.Now, out sel);
            RestoreSelection(sel);

            // _PerDate is updated after the selection is restored, so the next refresh stores the
            // selection under the period just shown.
            _PerDate = _PerCombos?.PerDate ?? DateTime.Now;

            // The card journal is updated only in the modern view.
            if (_PropsTabViewer != null && Client.Globals.ModernView)
                _PropsTabViewer.UpdateCardJournal();
            UpdateMenu();
        }

        /// <summary>
        /// Reuses an existing instance of this control from the main window's tabs, so at most one
        /// is created, then activates it and applies the subsystem colour.
        /// </summary>
        public static void Run(ZvitClientInterface.IMainWindow w)
        {
            UserControl ctl = w.TabUserControls.FirstOrDefault(c => c is UCEsv1DfRst);
            if (ctl == null)
            {
                ctl = new UCEsv1DfRst();
                w.LinkControl(ctl);
            }
            w.ActivateControl(ctl);
            w.ApplySubSysSubColor(SubSystems.EXPERTREP, ctl);
        }
        #endregion

        /// <summary>
        /// Reads the period type, period date, export path and auto-calculation button states from
        /// the user config stored under this type's name.
        /// </summary>
        private void LoadConfig()
        {
            var cfg = ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name);
            String s;
            try
            {
                // A missing or unparsable value, or All, falls back to Month.
                if (!cfg.TryGetValue(SETK_PERTYPE, out s) || !Enum.TryParse(s, out _PrevPerType) || _PrevPerType == EPeriodType.All)
                    _PrevPerType = EPeriodType.Month;
                // The date must be in invariant yyyy-MM-dd format; otherwise it falls back to day
                // 1 of the current month.
                if (!cfg.TryGetValue(SETK_PERDATE, out s) || !DateTime.TryParseExact(s, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out _PrevPerDate))
                    _PrevPerDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

                // Quarter dates snap to day 1 of the quarter's last month. For example, month 5
                // becomes month 6 and month 10 becomes month 12.
                if (_PrevPerType == EPeriodType.Quarter)
                {
                    if (_PrevPerDate.Month <= 3) _PrevPerDate = new DateTime(_PrevPerDate.Year, 3, 1);
                    else if (_PrevPerDate.Month <= 6) _PrevPerDate = new DateTime(_PrevPerDate.Year, 6, 1);
                    else if (_PrevPerDate.Month <= 9) _PrevPerDate = new DateTime(_PrevPerDate.Year, 9, 1);
                    else _PrevPerDate = new DateTime(_PrevPerDate.Year, 12, 1);


                }
                // This sits in the same try as the period reads, so an exception above skips it
                // and leaves exportPath unchanged.
                if (cfg.ContainsKey(SET_EXPORTPATH)) exportPath = cfg[SET_EXPORTPATH];
            }
            catch
            {
            }

            //Кнопка автоматичного розрахунку
            try
            {
                // Додаємо автоматичний розрахунок рядків (перший зав)
                if (!cfg.TryGetValue(SET_AUTOCAL1, out s)) s = "1";
                // A missing key defaults to "1" (checked), a non-number gives 0, and only exactly
                // 1 checks the button.
                if (!int.TryParse(s, out int i)) i = 0;
                StateButtonTool btn = Client.Globals.MainWindow.GetStateButtonToolByName("autoCalcEsv1DfDod1");
                if (btn != null) btn.Checked = (i == 1);
                // Додаємо автоматичний розрахунок рядків (другий зав)
                if (!cfg.TryGetValue(SET_AUTOCAL2, out s)) s = "1";
                if (!int.TryParse(s, out i)) i = 0;
                btn = Client.Globals.MainWindow.GetStateButtonToolByName("autoCalcEsv1DfDod2");
                if (btn != null) btn.Checked = (i == 1);
            }
            catch
            {
            }

            // The grid layout is loaded last, and any failure is ignored.
            try
            {
                if (_GridController != null)
                    _GridController.LoadView();
            }
            catch
            {
                //Do nothing
            }
        }

        /// <summary>
        /// Writes the settings back. Unlike RefreshView, this dereferences _PerCombos without a
        /// null check.
        /// </summary>
        private void SaveConfig()
        {
            var cfg = ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name);
            cfg[SETK_PERDATE] = _PerCombos.PerDate.ToString("yyyy-MM-dd");
            cfg[SETK_PERTYPE] = _PerCombos.PerType.ToString();
            //Кнопка автоматичного розрахунку
            StateButtonTool btn = Client.Globals.MainWindow.GetStateButtonToolByName("autoCalcEsv1DfDod1");
            // A button state is saved only if the main window returns that tool.
            if (btn != null) cfg[SET_AUTOCAL1] = btn.Checked ? "1" : "0";
            btn = Client.Globals.MainWindow.GetStateButtonToolByName("autoCalcEsv1DfDod2");
            if (btn != null) cfg[SET_AUTOCAL2] = btn.Checked ? "1" : "0";
            // The export path is added on the first save and overwritten afterwards.
            if (!cfg.ContainsKey(SET_EXPORTPATH)) cfg.Add(SET_EXPORTPATH, exportPath);
            else cfg[SET_EXPORTPATH] = exportPath;
            // Save failures are swallowed, so CloseQuery still returns true.
            try
            {
                ZvitClientInterface.UserConfig.SaveConfig(this.GetType().Name, cfg);
            }
            catch
            {
                //Do nothing
            }
            try
            {
                if (_GridController != null)
                    _GridController.SaveView();
            }
            catch
            {
                //Do nothing
            }
        }
    }
}
