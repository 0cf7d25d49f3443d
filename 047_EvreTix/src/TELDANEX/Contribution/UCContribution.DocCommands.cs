/*
 * Implements the contribution control's document-panel toolbar commands: sorting table 6,
 * checking, PDF export, export, exchange with the site, saving encrypted files and sending. Every
 * handler starts with a subsystem access check, and most then call CheckActualForm and the
 * ugDocTree blocking check, returning early when a gate fails. The target card code comes from the
 * grid (the CARDCODE cell or GetShortCutCode) or from DocYrl and CurrYrlCardCode. For the listed
 * form codes, the child calculation tables from GetCardCodesByIdParent are processed too. Long
 * steps run between ShowWait and HideWait in try/finally, and several handlers end with
 * RefreshGrid so the grid shows the new status.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.Adm;
using ZvitClientInterface;
using EvreTix.Doc.DocProps;
using ZShared = ZvitShared;
using ShardMailer = ZvitShared.Mechanics.Mailer;
using ZExecCryptor = ZvitInterface.ExeCryptor;
using MELVILIA.Config;
using MELVILIA.Document;
using ZvitData;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace EvreTix.TELDANEX.Contribution
{
    public partial class UCContribution : UserControl, ITabUserControl2, ITabUserControl, ITabPropsDocEditAdapter
    {
        #region Команды панели документа
        /// <summary>
        /// Sorts table 6 of the document selected in ugDocTree. It then clears the stored error
        /// info and sets the document status to 1, so an earlier check result no longer applies to
        /// the reordered data.
        /// </summary>
        void sortTab6EV_Execute(ToolBase tool)
        {
            // This command is gated by the BeforeBefore settings type. The other commands in this
            // region use QtrlyMaternity.
            if (!ZvitClientInterface.SubSystemAccess.IsAccess( SubSystems.TELDANEX, SettingsType.BeforeBefore, true))
                return;

            if (!CheckActualForm(0))
                return;

            if (TELDANEXFunc.CheckBlockingDoc(ugDocTree))
                return;

            object waitObj = null;
            try
            {
                // The wait window is hidden in the finally block, so it also closes on the early
                // return when no card code is found and when sorting throws.
                waitObj = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(Properties.MonthPers.Waiting);
                (waitObj as UserControl).Refresh();
                long shortCut = 0;
                // The card code comes from the active cell's row if there is one, and otherwise
                // from the active row. If neither has a value it stays 0, and nothing is sorted
                // or saved.
                if (ugDocTree.ActiveCell != null)
                {
                    if (ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != DBNull.Value)
                        shortCut = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
                }
                else
                {
                    if (ugDocTree.ActiveRow != null)
                        if (ugDocTree.ActiveRow.Cells["CARDCODE"].Value != DBNull.Value)
                            shortCut = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
                }

                if (shortCut == 0)
                    return;

                // Status is saved only after SortTAB6 returns. If it throws, the error info and
                // status are left as they were.
                iContribution.SortTAB6(shortCut);

                ObjHelper.GetReps.SaveDocErrorInfo(shortCut, null);
                ObjHelper.GetReps.SaveDocStatus(shortCut, 1);

                RefreshGrid();
                MsgBox.Show(Properties.MonthPers.SortSuccessed, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                if (waitObj != null)
                    ZvitClientInterface.Client.Globals.MainWindow.HideWait(waitObj);
            }
        }

        /// <summary>
        /// Runs the repository check on the selected document and all of its calculation tables. It
        /// saves the errors per card code, shows them grouped by document in a text form, and
        /// refreshes the grid.
        /// </summary>
        public void check_doc_Execute(ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess( SubSystems.TELDANEX, SettingsType.BeforeBefore, true))
                return;

            if (!CheckActualForm(0))
                return;

            if (TELDANEXFunc.CheckBlockingDoc(ugDocTree))
                return;

            UltraGridRow activeReportRow;
            // GetShortCutCode also returns the active report row. A code of 0 or less skips
            // everything, including the grid refresh.
            long shortCut = GetShortCutCode(out activeReportRow);

            if (shortCut > 0)
            {
                // When DocYrl is loaded, it must be in the Entered or EnteredBuild state. Any
                // other state ends the command silently, after the signing data has been cached on
                // it when it was missing.
                if (DocYrl != null)
                {
                    if (DocYrl.FDocSignData == null)
                    {
                        RepDS.DOCSIGNDataTable signData = Reps.GetDocumentSigningData(DocYrl.FCardCode, null);
                        if (signData != null && signData.Rows.Count > 0)
                            DocYrl.FDocSignData = signData[0];
                    }
                    if (DocYrl.FDocState != DocState.Entered && DocYrl.FDocState != DocState.EnteredBuild)
                        return;
                }

                // The parent code goes first, so the check covers the document itself as well as
                // its children.
                List<long> cc = new List<long>() { shortCut };

                //і всі розрахункові таблиці документа
                using (DataTable rows = Reps.GetCardCodesByIdParent(shortCut))
                {
                    foreach (DataRow dr in rows.Rows)
                    {
                        cc.Add(Convert.ToInt64(dr["CODE"]));
                    }
                }

                List<DocErrorInfo> errorsAll = new List<DocErrorInfo>();
                if (cc.Count > 0)
                {
                    object waitObj = null;
                    try
                    {
                        waitObj = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(Properties.MonthPers.WaitCheckDoc);
                        this.Cursor = Cursors.WaitCursor;
                        (waitObj as UserControl).Refresh();
                        // The second argument is passed as true. Its meaning is decided by
                        // CheckDocumentList.
                        errorsAll = Reps.CheckDocumentList(cc, true);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        ZvitClientInterface.Client.Globals.MainWindow.HideWait(waitObj);
                    }
                    if (errorsAll.Count > 0)
                    {
                        // Errors are grouped by card code as they arrive. When the code changes,
                        // the list gathered for the previous code is saved (null when empty) and a
                        // new one starts. Errors for one document must come together, or that code
                        // gets saved more than once.
                        long prevCardCode = 0;
                        StringBuilder sb = new StringBuilder();

                        DocErrorInfoList list = new DocErrorInfoList();
                        foreach (DocErrorInfo err in errorsAll)
                        {
                            //попереднє збереження помилок по документу
                            if (prevCardCode != err.cardCode)
                            {
                                // A blank line and the document name open each new group in the
                                // report text.
                                sb.Append(Environment.NewLine + Environment.NewLine);
                                sb.Append(err.docName + Environment.NewLine);

                                if (list.Count == 0)
                                    list = null;

                                Reps.SaveDocErrorInfo(prevCardCode, list);
                                list = new DocErrorInfoList();
                            }

                            list.Add(new ZvitInterface.ErorrInfoImpl(ErrorInfoKind.ZvitCheck, err.docFieldName, err.errorMessage, err.line));

                            sb.Append(string.Format("\t- {0} : {1}" + Environment.NewLine, (err.line > 0 ? "рядок " + err.line + " " : string.Empty), err.errorMessage));
                            prevCardCode = err.cardCode;
                        }

                        // The last group never meets a code change inside the loop, so it is saved
                        // here.
                        if (list.Count == 0)
                            list = null;
                        Reps.SaveDocErrorInfo(prevCardCode, list);

                        // The year from tsComboYear is parsed with int.Parse, so non-numeric text
                        // there throws before the report is shown.
                        FormTextPrm.CallFormTextPrm(int.Parse(tsComboYear.Text), sb.ToString(), Properties.MonthPers.CheckResult);
                    }
                    else
                        MsgBox.Show(Properties.MonthPers.NoErrors, MessageBoxButtons.OK);
                }

                RefreshGrid();
            }
        }

        /// <summary>
        /// Exports to PDF every document in the first child band of the active report row. It opens
        /// each document, prints them all in one call, and then closes and disposes them.
        /// </summary>
        void exportPDF_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX, SettingsType.QtrlyMaternity, true))
                return;

            List<long> cardCodes = new List<long>();
            UltraGridRow grow;
            // Only the out row is used. The returned code is ignored, because the export covers
            // the row's children.
            GetShortCutCode(out grow);

            var rows = grow.ChildBands[0].Rows;
            foreach (UltraGridRow row in rows)
            {
                // Child rows whose CARDCODE is null or DBNull are skipped.
                if (row.Cells["CARDCODE"].Value != null && row.Cells["CARDCODE"].Value != DBNull.Value)
                {
                    long cardCode = Convert.ToInt64(row.Cells["CARDCODE"].Value);

                    cardCodes.Add(cardCode);
                }
            }

            if (cardCodes.Count > 0)
            {
                var reps = ZvitInterface.ObjHelper.GetReps;
                var docs = new List<ZvitInterface.ZDocumentImplData>();
                bool result = true;
                try
                {
                    foreach (long cardCode in cardCodes)
                    {
                        // An exception while opening still reaches the finally block, so documents
                        // opened before it are closed.
                        docs.Add(reps.OpenDocument(cardCode, true));
                    }

                    using (var print = new EvreTix.Doc.DocPrint())
                    {
                        result = print.PrintDocumentsToPdf(docs, SubSystems.TELDANEXReports, null);
                    }
                }
                finally
                {
                    // Each opened document is closed in the repository and disposed, whether or
                    // not printing succeeded.
                    foreach (var doc in docs)
                    {
                        reps.CloseDocument(doc.FCardCode);
                        doc.Dispose();
                    }
                }

                // The success message appears only when PrintDocumentsToPdf returns true. A false
                // result passes with no message here.
                if (result)
                    ZvitClientInterface.MsgBox.Show("Експорт документів в PDF завершено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Delegates the export entirely to save() once subsystem access is confirmed.
        /// </summary>
        void export_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX, SettingsType.QtrlyMaternity, true))
                return;

            save();
        }

        /// <summary>
        /// Sends only the selected document's own card code to the online service. Child tables are
        /// not added here, unlike in the encrypted save.
        /// </summary>
        void sent_document_to_site_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX, SettingsType.QtrlyMaternity, true))
                return;

            if (!CheckActualForm(0))
                return;

            List<long> cardCodes = new List<long>();
            long shortCut = 0;
            UltraGridRow grow = null;
            shortCut = GetShortCutCode(out grow);

            if (shortCut > 0)
            {
                cardCodes.Add(shortCut);
                EvreTix.Doc.OnlineManager.SendDocuments(cardCodes);
            }
        }

        void get_document_from_site_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX, SettingsType.QtrlyMaternity, true))
                return;

            // The main view is refreshed only when GetServerDocuments reports true.
            if (EvreTix.Doc.OnlineManager.GetServerDocuments(OnlineRstPart.RstSZV2ESS, this))
                ZvitClientInterface.Client.Globals.MainWindow.RefreshView(true);
        }

        /// <summary>
        /// Saves the current document as encrypted files for submission. For the listed forms the
        /// child calculation tables are included. The file extension is then changed to lower case,
        /// and the document's send status is reloaded.
        /// </summary>
        public void save_crypt_doc_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX, SettingsType.QtrlyMaternity, true))
                return;

            if (!CheckActualForm(0))
                return;

            // CheckDuplicateFormType is a gate here only, after CheckActualForm and before the
            // blocking check.
            if (!CheckDuplicateFormType())
                return;
            if (TELDANEXFunc.CheckBlockingDoc(ugDocTree))
                return;

            if (DocYrl == null) return;

            // When the TELDANEX_NACP module can run, saving the report for sending to the authorities
            // is blocked.
            if (MELVILIAEnvironment.GetObject<ZExecCryptor.IProtect>().CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, SubSystems.TELDANEX_NACP))
            {
                ZvitClientInterface.MsgBox.Show(Properties.Resources.LockSendToGov);
                return;
            }

            // The code is taken from CurrYrlCardCode, not from the grid selection. A value of 0 or
            // less leaves the list empty, and the command goes straight to the grid refresh.
            long shortCut = CurrYrlCardCode;

            List<long> cardCodes = new List<long>();
            if (shortCut > 0)
                cardCodes.Add(shortCut);

            if (DocYrl.FormCode == 13119 || DocYrl.FormCode == 13148 || DocYrl.FormCode == 13423 || DocYrl.FormCode == 13433 || DocYrl.FormCode == 16151 || //ПФУ/ПРО-МЧ-1(МЧ-1)
                DocYrl.FormCode == 16194 || DocYrl.FormCode == 19738 || DocYrl.FormCode == 19776) //ПФУ/ПРО-МЧ-2(МЧ-2)
            {
                using (var rows = ObjHelper.GetReps.GetCardCodesByIdParent(shortCut))
                {
                    if (rows != null && rows.Rows.Count > 0)
                    {
                        foreach (DataRow dr in rows.Rows)
                        {
                            if (dr["CODE"] != null && dr["CODE"] != DBNull.Value)
                            {
                                long value = Convert.ToInt64(dr["CODE"]);

                                // Child codes of 0 or less and duplicates of codes already in the
                                // list are left out, so each document is saved once.
                                if (value > 0 && !cardCodes.Contains(value))
                                    cardCodes.Add(value);
                            }
                        }
                    }
                }
            }

            if (cardCodes.Count > 0)
            {
                Dictionary<long, string> fileList = new Dictionary<long, string>();
                // SaveCryptedDoc fills fileList, which maps each card code to the path of the file
                // written for it.
                EvreTix.Doc.DocManager.SaveCryptedDoc(cardCodes, ref fileList, SubSystems.TELDANEX_BCH, null);

                foreach (KeyValuePair<long, string> item in fileList)
                {
                    var filename = item.Value;

                    if (File.Exists(filename))
                    {
                        // The rename goes through a temporary name, so only the case of the
                        // extension changes. Example: A.PFZ becomes A.pfzpfz and then A.pfz. Paths
                        // that are not on disk are skipped.
                        File.Move(filename, filename.Replace(".PFZ", ".pfzpfz"));
                        File.Move(filename.Replace(".PFZ", ".pfzpfz"), filename.Replace(".PFZ", ".pfzpfz").Replace(".pfzpfz", ".pfz"));
                    }
                }

                int sendStt = ObjHelper.GetReps.GetDocSendStt(DocYrl.FCardCode);
                // The stored status number is parsed as text into DocSendStt. Enum.Parse accepts a
                // numeric string even when no member has that value.
                DocYrl.FDocSendStt = (ZvitInterface.DocSendStt)Enum.Parse(typeof(ZvitInterface.DocSendStt), sendStt.ToString());
                if (ZvitClientInterface.Client.Globals.ModernView)
                {
                    //перерисовка закладки Що робити
                    FillNextActionTab();
                }
            }

            RefreshGrid();
        }

        /// <summary>
        /// Sends the current document through the mailer after a chain of checks: period year, key
        /// validity, module lock, overdue period confirmation and form version. It signs first when
        /// the signatures are incomplete, and for the listed forms it sends the child tables'
        /// signed packages along with the document.
        /// </summary>
        void send_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX, SettingsType.QtrlyMaternity, true))
                return;

            if (!CheckActualForm(0))
                return;

            DateTime PeriodEndDate = PerDate;
            // Periods ending before 2011 are refused with a message.
            if (PeriodEndDate.Year < 2011){
                ZvitClientInterface.MsgBox.Show(Properties.MonthPers.WrongSCPeriod, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (DocYrl == null) return;

            if (TELDANEXFunc.CheckBlockingDoc(ugDocTree))
                return;

            // проверить срок действия ключа
            ZExecCryptor.IProtect protect = MELVILIAEnvironment.GetObject<ZExecCryptor.IProtect>();
            // The key check covers the firm, the template code, and the document's period date and
            // type. It also takes the network-realization flag, the TELDANEX_BCH subsystem and
            // whether the program runs standalone.
            ZvitInterface.ExeCryptor.KeyChkResult res = protect.CanProcessDocDate(
                ZvitClientInterface.Client.Globals.CurrentFirm,
                DocYrl.FTmpl.FTmplData.CHARCODE,
                DocYrl.FCardData.PERDATE,
                DocYrl.FCardData.PERTYPE,
                ZShared.Client.ResourceLifeTimeManager.IsNetRealization,
                SubSystems.TELDANEX_BCH,
                ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Standalone);
            // A key that passes the date check still fails in standalone mode if the TELDANEX module
            // cannot run there. This is reported as WrongSubSystem, so the user sees the general
            // license message.
            if (res == ZvitInterface.ExeCryptor.KeyChkResult.Ok && ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Standalone && !protect.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, SubSystems.TELDANEXModule))
                res = ZvitInterface.ExeCryptor.KeyChkResult.WrongSubSystem;
            if (res != ZvitInterface.ExeCryptor.KeyChkResult.Ok)
            {
                // WrongFormPeriod shows a separate message. Every other failure shows the general
                // license warning.
                ZvitClientInterface.MsgBox.Show(res == ZvitInterface.ExeCryptor.KeyChkResult.WrongFormPeriod ? Properties.Resources.CmplInvalid : ZvitClientInterface.LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MELVILIAEnvironment.GetObject<ZExecCryptor.IProtect>().CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, SubSystems.TELDANEX_NACP))
            {
                ZvitClientInterface.MsgBox.Show(Properties.Resources.LockSendToGov);
                return;
            }

            //проверка на (498)обратная совместимость при приеме документов с просроченной датой
            if (PerDate < new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1))
                if (ZvitClientInterface.MsgBox.Show(string.Format(Properties.MonthPers.SendESVWrongPeriod, PeriodInfo.GetPeriodAnsiName(PerDate, EPeriodType.Month, true)), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;

            // From the Date09_2013 period on, documents whose FormCode is below 9876 cannot be
            // sent.
            if (PerDate >= ZMonthPersValidate.Date09_2013 && DocYrl.FormCode < 9876)
            {
                ZvitClientInterface.MsgBox.Show(Properties.MonthPers.WrongESVFormToSend, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // The check reads the cached signing data, which is reloaded below once signing is
            // complete.
            bool needToSignAll = EvreTix.Doc.DocSigner.IsAllSignMake(DocYrl.FDocSignData, DocYrl.SubSystemType, SubSystems.TELDANEX_SIGN);

            object waitObj = null;
            try
            {
                waitObj = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(Properties.MonthPers.Waiting);
                (waitObj as UserControl).Refresh();

                this.Cursor = Cursors.WaitCursor;
                // When signatures are incomplete, signing runs first and the check is repeated. If
                // it still fails, nothing is sent, but the finally block and the grid refresh
                // still run.
                if (!needToSignAll)
                {
                    sign_reestr_Execute(tool);  //подписать, а затем приступить к отправке
                    needToSignAll = EvreTix.Doc.DocSigner.IsAllSignMake(DocYrl.FDocSignData, DocYrl.SubSystemType, SubSystems.TELDANEX_SIGN);
                }

                if (needToSignAll)
                {
                    if (DocYrl.FDocSignData == null)
                    {
                        RepDS.DOCSIGNDataTable signData = Reps.GetDocumentSigningData(DocYrl.FCardCode, null);
                        if (signData != null && signData.Rows.Count > 0)
                            DocYrl.FDocSignData = signData[0];
                    }

                    if (DocYrl.FormCode == 13119 || DocYrl.FormCode == 13148 || DocYrl.FormCode == 13423 || DocYrl.FormCode == 13433 || DocYrl.FormCode == 16151 || //ПФУ/ПРО-МЧ-1(МЧ-1)
                        DocYrl.FormCode == 16194 || DocYrl.FormCode == 19738 || DocYrl.FormCode == 19776) //ПФУ/ПРО-МЧ-2(МЧ-2)
                    {
                        // собираем номера ключей абонентов
                        //декларация уже проверена на наличие подписи
                        ZShared.Mechanics.Mailer.SendRecipientList recList = new ShardMailer.SendRecipientList();
                        // The main document's signing record is the first recipient. Each child
                        // table adds its own record in the loop.
                        recList.Add(new ShardMailer.SendRecipient(DocYrl.FDocSignData.CODE));
                        using (DataTable rows = Reps.GetCardCodesByIdParent(DocYrl.FCardCode))
                        {
                            foreach (DataRow dr in rows.Rows)
                            {
                                if (dr["CODE"] != null && dr["CODE"] != DBNull.Value)
                                {
                                    long value = Convert.ToInt64(dr["CODE"]);
                                    if (value > 0)
                                    {
                                        using (RepDS.DOCSIGNDataTable signData = Reps.GetDocSignRowWithOutData(value, null))
                                        {
                                            // A child table without a signing row means its data
                                            // was never edited. The command opens the edit dialog,
                                            // signs and calls itself again, then returns; this
                                            // call's finally still hides its own wait window.
                                            if (signData == null || signData.Rows.Count == 0)
                                            {
                                                change_doc_Execute(tool);   //еще не проходили редактирование расчетных таблиц. Открываем диалог редактирования
                                                sign_reestr_Execute(tool);  //подписать, а затем приступить к отправке
                                                send_Execute(tool);
                                                return;
                                            }
                                            else
                                                recList.Add(new ShardMailer.SendRecipient(signData[0].CODE));
                                        }
                                    }
                                }
                            }
                        }
                        // One call sends every collected package to the online address type with
                        // RcvId "1".
                        ShardMailer.SendResultList retList = ZvitClientInterface.Utils.GetMailer().Send(new ZvitShared.Mechanics.SendParams(recList, MailAddrType.OnLine) { RcvId = "1" });
                        bool isAllSend = true;
                        foreach (KeyValuePair<long, ShardMailer.SendResult> r in retList)
                            isAllSend &= r.Value == ShardMailer.SendResult.OK;
                        if (isAllSend)
                            AddLogEvent(DocYrl.FCardCode, LogEnum.ESV_SendACCESS);
                    }
                    else
                        if (ZvitClientInterface.Utils.GetMailer().Send(DocYrl.FDocSignData.CODE, null, MailAddrType.OnLine, "1"))
                        {
                            // A single successful send records a current event naming the period,
                            // template code and document name. It then saves the pack status from
                            // the in-memory FDocSendStt, which is only reloaded from the
                            // repository below.
                            ZvitClientInterface.Client.Globals.CurrentEvent(LogEnum.ESV_SendACCESS, PeriodInfo.GetPeriodAnsiName(DocYrl.FCardData.PERDATE, (EPeriodType)DocYrl.FCardData.PERTYPE, true) + " " + DocYrl.FTmpl.FTmplData.CHARCODE + " " + DocYrl.FDocumentName);
                            Reps.SavePackDocSTT(DocYrl.FCardCode, DocYrl.FDocSendStt);
                        }

                    // The status is reread from the repository after either send path, so DocYrl
                    // matches what the mailer recorded.
                    int sendStt = ObjHelper.GetReps.GetDocSendStt(DocYrl.FCardCode);
                    DocYrl.FDocSendStt = (ZvitInterface.DocSendStt)Enum.Parse(typeof(ZvitInterface.DocSendStt), sendStt.ToString());
                }
            }
            finally
            {
                // The cursor is reset and the action tab is redrawn only inside this check. If
                // ShowWait did not return an object, the wait cursor set above stays.
                if (waitObj != null)
                {
                    ZvitClientInterface.Client.Globals.MainWindow.HideWait(waitObj);
                    this.Cursor = Cursors.Default;
                    if (ZvitClientInterface.Client.Globals.ModernView)
                    {
                        //перерисовка закладки "Що робити?"
                        FillNextActionTab();
                    }
                }
            }
            RefreshGrid();
        }
        #endregion Команды панели документа
    }
}
