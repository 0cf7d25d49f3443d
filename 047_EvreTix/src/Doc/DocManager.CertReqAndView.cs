/*
 * Runs batch creation, signing and sending of certificate requests, and opens documents in the
 * editor that suits their form. GenerateCertReq opens each request row's document and checks it in
 * two passes. Each request's CertReqDocEditParams then creates the request, or sends it through
 * the new API. Requests that need a signature are signed inside a single crypto transaction and
 * sent after that. Created requests can then be printed, and a final block reports errors, closes
 * the documents and refreshes the view. The OpenDocView overloads pick the edit parameters from
 * the form type and the ModernView flag before handing off to UCDocMain2 or UCDocMain. The
 * remaining methods log deletions, warn about overdue forms and build an answer document from an
 * internal receipt, all through the shared Client.Globals state and the repository helpers.
 */
using DevExpress.XtraRichEdit;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report.Document;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Schema;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Adm.Cert;
using EvreTix.Adm.Cert.Helper;
using EvreTix.Doc.GovQry;
using EvreTix.Nakl.FiscalAcc;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.Cert;
using ZvitInterface.Doc;
using ZvitShared.Resource;

using ICSharpCode.SharpZipLib.Zip;


namespace EvreTix.Doc
{
    public static partial class DocManager
    {
        /// <summary>
        /// Метод для формування заяв на сертифікат
        /// </summary>
        /// <param name="certReqRowList">Список заяв</param>
        /// <param name="isSmartId">По замовчуванню стоїть чи SmartID</param>
        public static void GenerateCertReq(ref List<CertDS.CERTREQRow> certReqRowList, ref bool isSmartId, bool sendIfGen, bool extensionReq, bool autoCreation, bool showProgress, SmartIdMoneyCheckResult smartIdMoney, bool canDeleteCreated, out Dictionary<long, ValueTuple<int, string>> lstSendRes, List<string> selectedCertDrfos = null, List<String> selectedCertSerials = null, bool isCertReissue = false, bool proto = false)
        {
            // The out dictionary is assigned before anything can fail, so every return path has
            // it. It is keyed by card code and holds 0 or -1 plus the new-API error text, only for
            // documents the creation loop actually reached.
            lstSendRes = new Dictionary<long, ValueTuple<int, string>>();
            // Every document opened here is closed again by the outer finally unless it is
            // blocked, so this map defines which documents the method owns.
            Dictionary<CertReqDocEditParams, ZDocumentImplData> lstCertDoc = new Dictionary<CertReqDocEditParams, ZDocumentImplData>();
            // Collects the name and errors of each document that was opened for signing but is
            // already marked incorrect, for the summary shown in the finally block.
            List<ValueTuple<string, DocErrorInfoList>> errorDoc = new List<ValueTuple<string, DocErrorInfoList>>();
            try
            {
                // Rows without a card code have no document to open and are skipped silently.
                foreach (CertDS.CERTREQRow certReqRow in certReqRowList)
                {
                    if (certReqRow.IsCARDCODENull())
                        continue;

                    // A single blocked resource aborts the whole batch: the list is cleared so
                    // that nothing gets checked, signed or sent, although documents already opened
                    // are closed just before the list is cleared.
                    if (ObjHelper.GetBlockedResource.IsResourceBlocking(certReqRow.CARDCODE))
                    {
                        foreach (ZDocumentImplData openedDoc in lstCertDoc.Values)
                        {
                            if (!openedDoc.IsBlocked)
                                RepManagerObject.CloseDocument(openedDoc.FCardCode);
                        }
                        lstCertDoc.Clear();
                        MsgBox.Show(string.Format(CertReqDocEditAction.CertReqResBlocked, certReqRow.IsNAMENull() ? "" : certReqRow.NAME), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // The method breaks here instead of returning, so the later stages still
                        // run but over an empty list. They do nothing, and the finally block still
                        // refreshes the view.
                        break;
                    }

                    ZDocumentImplData docData = RepManagerObject.OpenDocument(certReqRow.CARDCODE, false);
                    // The row is copied into a fresh table with ImportRow, so the edit parameters
                    // hold their own row rather than the caller's.
                    CertDS.CERTREQDataTable reqTable = new CertDS.CERTREQDataTable();
                    reqTable.ImportRow(certReqRow);
                    lstCertDoc.Add(new CertReqDocEditParams((CertReqTypes)reqTable[0].REQTYPE, reqTable[0]), docData);
                }

                // Every request uses this operation by default, and office mode switches all of
                // them to mail. The operation can still be overridden per document in the creation
                // loop.
                CertReqOper oper = CertReqOper.None;
                if (Client.Globals.IsVALRERELCertReqOffice)
                {
                    oper = CertReqOper.SendByMail;
                }
                // Works only as a flag for the crypto transaction: it is started when the count is
                // zero, and EndCryptoTrans is called whenever the count is above zero. The exact
                // count has no other use.
                int beginTransCount = 0;
                // Only documents whose signatures are complete land here, and only these reach the
                // sending stage.
                Dictionary<CertReqDocEditParams, ZDocumentImplData> lstSignedCertDoc = new Dictionary<CertReqDocEditParams, ZDocumentImplData>();
                var dtFillResPrint = new DataTable();
                // Filled only when autoCreation is set: CreateRequest fills a row, which is added
                // only if the request was created. The table then feeds FormCertReqPrint.
                dtFillResPrint.Columns.AddRange(new DataColumn[] { new DataColumn("CardCode", typeof(long)), new DataColumn("NeedPrint", typeof(bool)), new DataColumn("ReqType", typeof(string)), new DataColumn("Name", typeof(string)) });
                // Gives CreateRequest the 1-based position of the current request alongside the
                // total count of opened documents.
                int recordCount = 0;
                // Passed by ref through every CreateRequest call, so a login failure noted for one
                // request is seen by the next.
                bool inIncorrectLogin = false;
                // Both lists are filled in the first pass for old-path documents only. The types
                // feed CertCounts, and the card codes are the documents deleted if creation fails.
                List<CertReqTypes> reqTypes = new List<CertReqTypes>();
                List<long> caedCodeList = new List<long>();
                // The first pass checks documents and gathers request types before any request is
                // created, so CertCounts knows the totals for the whole batch up front.
                foreach (KeyValuePair<CertReqDocEditParams, ZDocumentImplData> lstDoc in lstCertDoc)
                {
                    ZDocumentImplData CurrentDoc = lstDoc.Value as ZDocumentImplData;
                    VisualDocument Doc = CurrentDoc.GetDocumentInstance();
                    // Documents that are already signed skip checking and go straight to the path
                    // test.
                    if (CurrentDoc.FStatus != DocStatus.docSigned)
                    {
                        if (CurrentDoc.FDocState == DocState.docOpenedForCheck)
                        {
                            lstDoc.Key.CheckDocument(Doc);

                            // A null or empty error list means the check passed.
                            if (Doc.ErrorInfoList == null || Doc.ErrorInfoList.Count == 0)
                            {
                                CurrentDoc.FStatus = DocStatus.docCorrect;
                            }
                            else
                            {
                                CurrentDoc.FStatus = DocStatus.docUncorrect;

                                // The document's errors are copied as docError entries and saved,
                                // so the stored status and error list agree.
                                CurrentDoc.ErrorInfo = new DocErrorInfoList();
                                foreach (ErorrInfo e in Doc.ErrorInfoList)
                                {
                                    CurrentDoc.ErrorInfo.Add(new ErorrInfoImpl(ErrorInfoKind.docError, e.filedName, e.errorMessage, e.line));
                                }

                                RepManagerObject.SaveDocErrorInfo(CurrentDoc.FCardCode, CurrentDoc.ErrorInfo);
                            }
                            // The status is saved whether the check passed or failed.
                            RepManagerObject.SaveDocStatus(CurrentDoc.FCardCode, (int)CurrentDoc.FStatus);
                        }
                        else if (CurrentDoc.FDocState == DocState.docOpenedForSing)
                        {
                            // Documents opened for signing that are already incorrect are left out
                            // of the counts. The second pass reports them.
                            if (CurrentDoc.FStatus == DocStatus.docUncorrect)
                            {
                                continue;
                            }
                        }
                    }

                    // A null memo value marks the old request path; any other value is handled
                    // later by the new API.
                    if (CertReqDocEditParams.IsMemoValNull(Doc))
                    {
                        caedCodeList.Add(CurrentDoc.FCardCode);
                        reqTypes.Add(lstDoc.Key.CertReqType);
                    }
                }
                // Counts are computed only from the old-path request types collected above.
                CertCounts crtCounts = new CertCounts();
                crtCounts.CalcCounts(reqTypes);
                // This try exists so that an exception during creation or signing still ends an
                // open crypto transaction before it is rethrown.
                try
                {
                // The second pass repeats the same check and then creates, signs or queues each
                // document in turn.
                foreach (KeyValuePair<CertReqDocEditParams, ZDocumentImplData> lstDoc in lstCertDoc)
                {
                    ZDocumentImplData CurrentDoc = lstDoc.Value as ZDocumentImplData;
                    VisualDocument Doc = CurrentDoc.GetDocumentInstance();
                    // A per-document copy, so forcing mail for one extension form does not change
                    // the operation for later documents.
                    CertReqOper oper2Do = oper;

                    if (CurrentDoc.FStatus != DocStatus.docSigned)
                    {
                        if (CurrentDoc.FDocState == DocState.docOpenedForCheck)
                        {
                            lstDoc.Key.CheckDocument(Doc);

                            if (Doc.ErrorInfoList == null || Doc.ErrorInfoList.Count == 0)
                            {
                                CurrentDoc.FStatus = DocStatus.docCorrect;
                            }
                            else
                            {
                                CurrentDoc.FStatus = DocStatus.docUncorrect;

                                CurrentDoc.ErrorInfo = new DocErrorInfoList();
                                foreach (ErorrInfo e in Doc.ErrorInfoList)
                                {
                                    CurrentDoc.ErrorInfo.Add(new ErorrInfoImpl(ErrorInfoKind.docError, e.filedName, e.errorMessage, e.line));
                                }

                                RepManagerObject.SaveDocErrorInfo(CurrentDoc.FCardCode, CurrentDoc.ErrorInfo);
                            }

                            RepManagerObject.SaveDocStatus(CurrentDoc.FCardCode, (int)CurrentDoc.FStatus);
                        }
                        else if (CurrentDoc.FDocState == DocState.docOpenedForSing)
                        {
                            if (CurrentDoc.FStatus == DocStatus.docUncorrect)
                            {
                                // Recorded for the error summary, and the document is skipped
                                // without being created or sent.
                                errorDoc.Add(new ValueTuple<string, DocErrorInfoList>(CurrentDoc.FDocumentName, CurrentDoc.ErrorInfo));
                                continue;
                            }
                        }
                    }

                    // These stay false unless CreateRequest sets them; on the new-API path
                    // isAllowToDelete stays false, so nothing is deleted there.
                    bool isAllowToDelete = false,
                        isNeedtoDeleteFile = false,
                        needAddMemo = false;
                    bool isCreated;
                    int stateCode;

                    // Without autoCreation a null row is passed and no print row is produced.
                    DataRow dr = null;
                    if (autoCreation)
                    {
                        dr = dtFillResPrint.NewRow();
                    }
                    string finalErrMsg = string.Empty;
                    if (CertReqDocEditParams.IsMemoValNull(Doc))
                    {
                        // Incremented before the call, so the first request gets position 1 of
                        // lstCertDoc.Count.
                        recordCount++;

                        // A document marked for resending gets a new DTFILL value generated and
                        // saved before its request is created again.
                        if (CurrentDoc.FDocSendStt == DocSendStt.Resend)
                        {
                            lstDoc.Key.GenAndSaveNewDTFILL(lstDoc.Value);
                        }

                        // Extension request forms are always sent by mail, whatever the default
                        // operation is.
                        if (CertReqFunction.IsCertExtensionReqForm(CurrentDoc.FormCode)) oper2Do = CertReqOper.SendByMail;

                        // Besides the state code, the call reports whether the request was
                        // created, whether it needs signing (needAddMemo), and whether created
                        // documents may be deleted. It may also change the operation, the login
                        // flag, the SmartID settings and the money check.
                        stateCode = lstDoc.Key.CreateRequest(CurrentDoc, out needAddMemo, ref oper2Do, out isCreated, dr, ref inIncorrectLogin, recordCount, lstCertDoc.Count, ref smartIdMoney, ref isSmartId, crtCounts, out isAllowToDelete, ref isNeedtoDeleteFile, selectedCertDrfos, selectedCertSerials, isCertReissue, certReqRowList);
                    }
                    else
                    {
                        // Новий API
                        stateCode = lstDoc.Key.SendNewApiCertRequest(CurrentDoc, certReqRowList, proto, out finalErrMsg);
                        // New-API requests never enter signing, and only state code 0 counts as
                        // created.
                        needAddMemo = false;
                        isCreated = stateCode == 0;
                        recordCount++;
                    }

                    // Any negative state code is stored as -1, and zero or positive as 0. For
                    // example, state code 3 is stored as 0.
                    if (stateCode < 0)
                    {
                        lstSendRes.Add(CurrentDoc.FCardCode, new ValueTuple<int, string>(-1, finalErrMsg));
                    }
                    else
                    {
                        lstSendRes.Add(CurrentDoc.FCardCode, new ValueTuple<int, string>(0, finalErrMsg));
                    }

                    // The request is flagged as generated in the certificate store, and its print
                    // row is kept.
                    if (isCreated)
                    {
                        ObjHelper.GetCert.UpdateIsGenCertReq(CurrentDoc.FCardCode);
                        if (autoCreation) dtFillResPrint.Rows.Add(dr);
                    }
                    else
                    {
                        // On the first request that fails, the whole batch stops: the caller's
                        // list reference is replaced with an empty list and any open transaction
                        // is ended.
                        certReqRowList = new List<CertDS.CERTREQRow>();
                        if (beginTransCount > 0)
                            DocSigner.EndCryptoTrans();
                        // Deletion covers every old-path document gathered in the first pass, not
                        // just the one that failed. It happens only if the caller allows it and
                        // CreateRequest permitted it.
                        if (canDeleteCreated && isAllowToDelete)
                        {
                            IReps repManager = ObjHelper.GetReps;
                            foreach (long id in caedCodeList)
                            {
                                repManager.CloseDocument(id);
                                repManager.DeleteDocumentIgnoringBlocking(id);
                            }
                        }
                        // Returning here skips signing, sending and printing, but the outer
                        // finally still shows errors, closes documents and refreshes the view.
                        return;
                    }

                    // A request that needs signing but has no signing data yet is added to the
                    // signing registry first.
                    if (needAddMemo && CurrentDoc.FDocSignData == null)
                    {
                        lstDoc.Key.SetDocToSignReestr(CurrentDoc);
                    }

                    // Only documents in the on-signing state are signed, and the transaction is
                    // opened once, by the first such document.
                    if (needAddMemo && CurrentDoc.FDocState == DocState.docOnSinging)
                    {
                        if (beginTransCount == 0)
                        {
                            DocSigner.BeginCryptoTrans(false);
                            beginTransCount++;
                        }

                        // A document whose signatures are already complete is queued for sending
                        // without signing again.
                        if (DocSigner.IsAllSignMake(CurrentDoc.FDocSignData, CurrentDoc.SubSystemType, SubSystems.repWebSigned))
                        {
                            lstSignedCertDoc.Add(lstDoc.Key, lstDoc.Value);
                            continue;
                        }
                        // After signing, the document is queued only if every signature is now
                        // present.
                        lstDoc.Key.SignRequest(CurrentDoc);
                        if (DocSigner.IsAllSignMake(CurrentDoc.FDocSignData, CurrentDoc.SubSystemType, SubSystems.repWebSigned))
                        {
                            lstSignedCertDoc.Add(lstDoc.Key, lstDoc.Value);
                            beginTransCount++;
                        }
                        else
                        {
                            // An incomplete signature stops the batch the same way a failed
                            // creation does, except that no documents are deleted.
                            certReqRowList = new List<CertDS.CERTREQRow>();
                            if (beginTransCount > 0)
                                DocSigner.EndCryptoTrans();
                            return;
                        }
                    }
                }
                }
                catch
                {
                    // The transaction is ended before the exception goes up, so it never stays
                    // open past this method.
                    if (beginTransCount > 0)
                        DocSigner.EndCryptoTrans();
                    throw;
                }


                // Stays null when no progress window is shown, which HideProgress tolerates.
                object waitMsg = null;
                try
                {
                    if (lstSignedCertDoc.Count > 0)
                    {
                        // Passed by ref, so the address chosen during the first send is reused for
                        // the rest. If it is still null after a send, sending stops at that
                        // document.
                        MailAddrBookDS.ADDRBOOKRow addrTo = null;
                        int i = 0;
                        if (showProgress)
                        {
                            waitMsg = Client.Globals.MainWindow.ShowProgress(MailResource.WaitSendCrtExtReq, lstSignedCertDoc.Count);
                            Client.Globals.MainWindow.LockWait(true);
                        }
                        foreach (KeyValuePair<CertReqDocEditParams, ZDocumentImplData> lstDoc in lstSignedCertDoc)
                        {
                            // The first flag is true only for the final item and the second
                            // whenever more than one document is sent. For three documents, the
                            // first flag is false, false, true and the second is true each time.
                            if (!lstDoc.Key.SendRequest(lstDoc.Value, ref addrTo, (i == lstSignedCertDoc.Count - 1), lstSignedCertDoc.Count > 1, extensionReq))
                            {
                                // A failed send empties the caller's list and returns; the finally
                                // below still ends the transaction.
                                certReqRowList = new List<CertDS.CERTREQRow>();
                                HideProgress(waitMsg, showProgress);
                                return;
                            }
                            if (addrTo is null)
                                break;
                            i++;
                            // Updated after the increment, so the progress shows the number of
                            // completed sends.
                            Client.Globals.MainWindow.UpdateProgress(waitMsg, lstSignedCertDoc.Count, i);

                        }

                        HideProgress(waitMsg, showProgress);
                    }
                }
                catch
                {
                    // Exceptions from sending hide the progress window before being rethrown.
                    HideProgress(waitMsg, showProgress);
                    throw;
                }
                finally
                {
                    // In the normal flow the transaction opened during signing stays open through
                    // sending and is ended only here, on every exit from this block.
                    if (beginTransCount > 0)
                    {
                        DocSigner.EndCryptoTrans();
                    }
                }

                // Потрібно вивести форму друку документів
                if (!extensionReq && dtFillResPrint.Rows.Count > 0)
                {
                    // The print form is shown only for non-extension batches that produced print
                    // rows, and only if it has a checked item. The selected card codes are printed
                    // under the web-signed subsystem.
                    List<long> printCodes = new List<long>();
                    using (FormCertReqPrint frm = new FormCertReqPrint(dtFillResPrint))
                    {
                        if (frm.ExistsCheckedItem() && frm.ShowDialog() == DialogResult.OK)
                        {
                            printCodes = frm.GetCardCodesList();
                        }
                    }

                    if (printCodes.Count > 0)
                    {
                        PrintDocumentList(printCodes, SubSystems.repWebSigned);
                    }
                }
            }
            finally
            {
                // The error summary is built even when an exception is leaving the method: one
                // line per document name.
                if (errorDoc.Count > 0)
                {
                    string msg = string.Empty;
                    foreach (var item in errorDoc)
                    {
                        msg += item.Item1 + "\r\n";
                        if (item.Item2 != null)
                        {
                            foreach (ErorrInfoImpl err in item.Item2)
                            {
                                // The key password hint is added at most once per document,
                                // because the inner loop breaks after the first matching field
                                // error.
                                if (err.Kind == ErrorInfoKind.docError && err.filedName == "A3_4")
                                {
                                    msg += "     - Вкажіть Парольний діалог ключа" + "\r\n";
                                    break;
                                }
                            }
                        }
                    }


                    MsgBox.Show(string.Format(Properties.Resources.CertGenReqErrorMsg, msg));
                }

                // Every opened document that is not blocked is closed, whichever way the method
                // exits.
                foreach (KeyValuePair<CertReqDocEditParams, ZDocumentImplData> lstDoc in lstCertDoc)
                {
                    ZDocumentImplData CurrentDoc = lstDoc.Value as ZDocumentImplData;
                    if (!CurrentDoc.IsBlocked)
                        RepManagerObject.CloseDocument(CurrentDoc.FCardCode);
                }

                Client.Globals.MainWindow.RefreshView(true);
            }
        }

        /// <summary>
        /// Does nothing when no progress was shown; otherwise it unlocks the main window and hides
        /// the progress window if there is one.
        /// </summary>
        private static void HideProgress(object wait, bool showProgress)
        {
            if (!showProgress)
                return;

            Client.Globals.MainWindow.LockWait(false);
            if (wait != null)
            {
                Client.Globals.MainWindow.HideProgress(wait);
            }
        }


        public static IUCDocEdit OpenDocView(ZDocumentImplData Doc, SubSystems subSystem, bool showLastKvt)
        {
            // Forwards with no edit parameters.
            return OpenDocView(Doc, null, subSystem, showLastKvt);
        }

        public static IUCDocEdit OpenDocView(ZDocumentImplData Doc, SubSystems subSystem)
        {
            // Forwards with no edit parameters and the default for the last receipt flag.
            return OpenDocView(Doc, null, subSystem);
        }

        public static IUCDocEdit OpenDocView(ZDocumentImplData Doc, DocEditParams editParams, SubSystems subSystem, bool showLastKvt = false, string ShowMsgOnOpen = null, bool activateControl = true)
        {
            // Looked up on each call; it is used only for the VAT test below.
            IFiscalAcc fsc = MELVILIAEnvironment.GetObject<IFiscalAcc>();
            // A document with form code 0 and a real card code is closed in the repository and
            // reopened through PDRstUtils for the current firm; its viewer is returned directly.
            if (Doc != null && Doc.FormCode == 0 && Doc.FCardCode > 0) //НПН
            {
                long cardCode = Doc.FCardCode;
                ObjHelper.GetReps.CloseDocument(cardCode);
                return PDRstUtils.OpenDocView(cardCode, false, false, Client.Globals.CurrentFirm);
            }
            // In the modern view, VAT documents that are not RNN forms open in UCVAT, and the
            // caller receives null instead of an editor.
            if (Doc != null && fsc.IsVATDoc(Doc.FCardCode) && !NaklFunction.IsRNNForm(Doc.FormCode) && Client.Globals.ModernView)
            {
                UCVAT.Run(Doc);
                return null;
            }

            //Перевірка типу заяв, для старого редактора, щоб він працював з новими, встановленими редакторами, в нього ж буде викликатись відкриття стовим файли типу
            if (CertReqFunction.IsCertReqForm(Doc.FCardData.CHARCODE))
            {
                // The registry row for the card code supplies the request type. The caller's field
                // fill values are copied into the rebuilt parameters, and this happens only when
                // the caller passed certificate request parameters.
                CertDS.CERTREQDataTable reqReestr = ObjHelper.GetCert.GetCertReqReestrByCardCode(Doc.FCardCode);
                if (reqReestr.Rows.Count > 0 && editParams is CertReqDocEditParams)
                {
                    CertReqDocEditParams origParams = editParams as CertReqDocEditParams;
                    editParams = new CertReqDocEditParams((CertReqTypes)reqReestr[0].REQTYPE, reqReestr[0]);
                    foreach (var temp in origParams.FillFieldDict)
                    {
                        (editParams as CertReqDocEditParams).FillFieldDict.Add(temp.Key, temp.Value);
                    }
                }
            }

            //Це відповіді-запити зовнішні
            if (NaklFunction.isAnswerGovQry(GovQryType.GovAns, null, Doc.FCardData.CHARCODE))
            {
                // Answer documents to external queries always get fresh GovQry parameters,
                // discarding whatever the caller passed.
                editParams = new GovQryDocEditParams();
            }

            //36.	Відкриття документу «Ліцензія на право придбання пального. Відповідь  Вихідний документ»
            //37.	Відкриття документу «Ліцензія на право придбання спирту етилового та / або коньячного, алкогольних напоїв. Відповідь  Вихідний документ»
            //39.	Відкриття документу «Ліцензія на право придбання пального. Загальна відповіді  Вихідний документ»
            //40.	Відкриття документу «Ліцензія на право придбання спирту етилового та / або коньячного, алкогольних напоїв. Загальна відповіді  Вихідний документ»           
            //35.	Відкриття документу «Ліцензія на виробництво спирту етилового та/або коньячного, алкогольних напоїв. Загальна відповіді  Вихідний документ»
            //36.	Відкриття документу «Ліцензія на роздрібну торгівлю алкогольними напоями (спиртом, алкогольними напоями, спиртом етиловим, коньячним та плодовим). Відповідь Вихідний документ»
            //Забороняємо запускати процедуру копіювання вихідного документу, якщо це є одна з відповідей на запит
            if (NaklFunction.IsExciseLicenceAnswerForm(Doc.FCardData.CHARCODE) ||
                NaklFunction.IsExciseLicenseAnswerGeneralForm(Doc.FCardData.CHARCODE) ||
                NaklFunction.IsExciseLicenceFuelAnswerForm(Doc.FCardData.CHARCODE) ||
                NaklFunction.IsExciseLicenseFuelAnswerGeneralForm(Doc.FCardData.CHARCODE))
            {
                // The list is created on demand; adding "copy" disables copying for these licence
                // answer forms in the opened editor.
                if (Doc.DisabledMenuItemsList == null)
                {
                    Doc.DisabledMenuItemsList = new List<string>();
                }

                Doc.DisabledMenuItemsList.AddRange(new string[] { "copy" });
            }


            IUCDocEdit ControlDoc;
            //Далі встановлюємо новий UC для всіх підсистем
            if (Client.Globals.ModernView)
            {
                // The modern editor receives every option. The legacy editor gets the overload
                // with or without edit parameters.
                ControlDoc = UCDocMain2.OpenDocView(Doc, editParams, ShowMsgOnOpen, subSystem, showLastKvt, activateControl);
            }
            else if (editParams == null)
            {
                ControlDoc = UCDocMain.OpenDocView(Doc, subSystem);
            }
            else
            {
                ControlDoc = UCDocMain.OpenDocView(Doc, editParams, subSystem);
            }

            // Read-only documents in the JurNP administration and other-documents subsystems are
            // asked to check for partial edit mode, provided an editor was returned.
            if (Doc.ReadOnly)
            {
                if (ControlDoc != null)
                {
                    if (subSystem == SubSystems.repAdmJurNP || subSystem == SubSystems.otherDocs)
                    {
                        ControlDoc.DocOperationInterface.CheckForStartPartialEditMode();
                    }
                }
            }

            return ControlDoc;
        }

        public static IUCDocEdit OpenDocViewOper(ZDocumentImplData Doc, long? operId, SubSystems subSystem)
        {
            // Forwards with no edit parameters.
            return OpenDocViewOper(Doc, operId, null, subSystem);
        }

        public static IUCDocEdit OpenDocViewOper(ZDocumentImplData Doc, long? operId, DocEditParams editParams, SubSystems subSystem)
        {
            // The operation id reaches only the legacy editor, and the modern branch does not use
            // it.
            IUCDocEdit ControlDoc;
            if (Client.Globals.ModernView)
            {
                //Перевірка типу заяв, для старого редактора, щоб він працював з новими типами
                if (CertReqFunction.IsCertReqForm(Doc.FCardData.CHARCODE))
                {
                    // Here any existing registry row replaces the edit parameters outright,
                    // without the type test or field copy done in OpenDocView.
                    CertDS.CERTREQDataTable reqReestr = ObjHelper.GetCert.GetCertReqReestrByCardCode(Doc.FCardCode);
                    if (reqReestr.Rows.Count > 0)
                    {
                        editParams = new CertReqDocEditParams((CertReqTypes)reqReestr[0].REQTYPE, reqReestr[0]);
                    }
                }

                if (editParams == null)
                {
                    ControlDoc = UCDocMain2.OpenDocView(Doc, subSystem);
                }
                else
                {
                    ControlDoc = UCDocMain2.OpenDocView(Doc, editParams, subSystem);
                }
            }
            else
            {
                ControlDoc = UCDocMain.OpenDocViewOper(Doc, operId, editParams, subSystem);
            }

            return ControlDoc;
        }

        internal static void LogDelDocEvent(ZDocumentImplData FDocData)
        {
            // A null document logs nothing.
            if(FDocData == null)
                return;

            // The event text is the period name, the template character code and the document
            // name, separated by two spaces.
            Client.Globals.CurrentEvent(LogEnum.DocDelete,
                PeriodInfo.GetPeriodAnsiName(FDocData.FCardData.PERDATE, (EPeriodType)FDocData.FCardData.PERTYPE, true) + "  " +
                FDocData.FTmpl.FTmplData.CHARCODE + "  " + FDocData.FDocumentName);
        }

        /// <summary>
        /// Метод для відкриття форми імпрот нквладних 
        /// </summary>
        public static void ImpNaklFromSAP()
        {
            // All import work is delegated to a new ImportNaklBGW worker on each call.
            var worker = new Nakl.ImportSAP.ImportNaklBGW();
            worker.ImpNaklFromSAP();
        }

        /// <summary>
        /// Перевіряємо форму на можливість її підписти. Якщо відкриті документи з прострочченою звітністю, то видаємо попередження
        /// </summary>
        public static bool CheckOverdueForms(long[] formCodes)
        {
            // In server interop mode no warning is shown. The method returns true on every path,
            // so overdue forms only warn and never block signing.
            if (Client.Globals.InteropMode == PrgInteropMode.pimServer)
            {
                return true;
            }

            // Covering forms are excluded from the overdue check; if every code is a covering
            // form, the repository is not queried.
            List<long> formCodes1 = new List<long>();
            foreach (long item in formCodes)
            {
                if (!NaklFunction.IsCoveringForm(item))
                {
                    formCodes1.Add(item);
                }
            }

            if (formCodes1.Count == 0)
            {
                return true;
            }
            else if (formCodes.Length > formCodes1.Count)
            {
                // The array is replaced only when something was filtered out. For example, codes
                // A, covering B and C become A and C.
                formCodes = formCodes1.ToArray();
            }

            IReps repManager = MELVILIAEnvironment.GetObject<IReps>();
            StringBuilder errMsg = new StringBuilder();
            // The repository returns the overdue forms for the current user as rows with CHARCODE
            // and NAME columns; no rows means no warning.
            DataTable dt= repManager.CheckOverdueForms(formCodes, Client.Globals.UserID);
            if (dt == null || dt.Rows.Count == 0)
            {
                return true;
            }

            // Singular or plural header, chosen by whether exactly one form is overdue.
            if (dt.Rows.Count == 1)
                errMsg.Append(ZvitInterface.Doc.DocEdit.OverdueHeaderOne);
            else
                errMsg.Append(ZvitInterface.Doc.DocEdit.OverdueHeader);
            errMsg.Append("\r\n");
            errMsg.Append("\r\n");

            foreach (DataRow dataRow in dt.Rows)
            {
                string part = $"{dataRow["CHARCODE"].ToString()} {dataRow["NAME"].ToString()}";
                // Lines longer than 80 characters are cut to 80 and end with an ellipsis, so a
                // 95-character line is shown as 81 characters.
                if (part.Length > 80)
                {
                    part = part.Substring(0, 80)+'…';
                }
                errMsg.Append(part);
                errMsg.Append("\r\n");
            }
            errMsg.Append("\r\n");

            // The footer follows the same singular and plural rule as the header.
            if (dt.Rows.Count == 1)
                errMsg.Append(ZvitInterface.Doc.DocEdit.OverdueFootterOne);
            else
                errMsg.Append(ZvitInterface.Doc.DocEdit.OverdueFootter);
            MsgBox.Show(errMsg.ToString(), MessageBoxIcon.Warning);

            // The warning is informational, so the method still returns true.
            return true;
        }

        /// <summary>
        /// Метод для создания док-та із внутрішньої квитанції
        /// </summary>
        public static long CreateJ1390001OnJ1490101(ZDocumentImplData Doc)
        {
            // The new document's form is the answer form mapped from the source form. A code below
            // 1 returns -1 before anything is created.
            DocCrtParam param = new DocCrtParam();
            int frmCode = 0;
            frmCode = (int)ObjHelper.GetGovQry.GetFormAnswerCode(Doc.FormCode);

            if (frmCode < 1)
            {
                return -1;

            }
            // The answer takes the source period date with the Other period type, for the current
            // firm and user.
            param.FormCode = frmCode;
            param.PerDate = Doc.FCardData.PERDATE;
            param.PerType = EPeriodType.Other;
            param.IDOrg = Client.Globals.CurrentFirm;
            param.CrtUserId = Client.Globals.UserID;
            long cardCode = ObjHelper.GetReps.CreateDocument(param);

            // The new document is opened to fill it. Each field below is copied only when both the
            // target and the source field exist.
            ZDocumentImplData documentImplData = ObjHelper.GetReps.OpenDocument(cardCode, false);
            var visualDocument = documentImplData.GetDocumentInstance();

            PropertyInfo propertyInfo = null;
            // The source's N2 value goes into the target's N4.
            propertyInfo = visualDocument.GetPropertyInfoByName("N4");
            if (propertyInfo != null)
            {
                var propertyInfo2 = Doc.GetDocumentInstance().GetPropertyInfoByName("N2");
                if (propertyInfo2 != null)
                {
                    visualDocument.SetValue(propertyInfo, Doc.GetDocumentInstance().GetValue(propertyInfo2));
                }
            }

            // N5 gets the current date and time.
            propertyInfo = visualDocument.GetPropertyInfoByName("N5");
            if (propertyInfo != null)
            {
                visualDocument.SetValue(propertyInfo, DateTime.Now);
            }


            // The source's N1 value goes into the target's N3.
            propertyInfo = visualDocument.GetPropertyInfoByName("N3");
            if (propertyInfo != null)
            {
                var propertyInfo2 = Doc.GetDocumentInstance().GetPropertyInfoByName("N1");
                if (propertyInfo2 != null)
                {
                    visualDocument.SetValue(propertyInfo, Doc.GetDocumentInstance().GetValue(propertyInfo2));
                }
            }

            // For J14900 and F14900 character codes the value comes from REP_DATE, and for other
            // codes from N3. It is copied only when both fields have the same type.
            propertyInfo = visualDocument.GetPropertyInfoByName("N2");
            if (propertyInfo != null)
            {
                var propertyInfo2 = (Doc.FCardData.CHARCODE.Contains("J14900") || Doc.FCardData.CHARCODE.Contains("F14900"))
                    ? Doc.GetDocumentInstance().GetPropertyInfoByName("REP_DATE")
                    : Doc.GetDocumentInstance().GetPropertyInfoByName("N3");

                if (propertyInfo2 != null && propertyInfo2.Type == propertyInfo.Type)//!!дата внутренней привязывается к номеру внешней
                {
                    visualDocument.SetValue(propertyInfo, Doc.GetDocumentInstance().GetValue(propertyInfo2));
                }
            }

            // N1 is copied field for field.
            propertyInfo = visualDocument.GetPropertyInfoByName("N1");
            if (propertyInfo != null)
            {
                var propertyInfo2 = Doc.GetDocumentInstance().GetPropertyInfoByName("N1");
                if (propertyInfo2 != null)
                {
                    visualDocument.SetValue(propertyInfo, Doc.GetDocumentInstance().GetValue(propertyInfo2));
                }
            }

            // The document is saved and closed before the query record points at it.
            documentImplData.SaveDocument(ObjHelper.GetReps);
            ObjHelper.GetReps.CloseDocument(cardCode);

            // The query record for the new card code and answer form uses the current time for
            // both dates, with the current firm.
            ObjHelper.GetGovQry.InsertQry((int)Client.Globals.CurrentFirm,
                0,
                DateTime.Now,
                DateTime.Now,
                null,
                null, cardCode, null, frmCode);
            // Відмічаємо, що документ ( відповідь на запит на зовнішню документацію ) вже отримано, щоб не було виникали проблеми при повторній відмітці
            ObjHelper.GetGovQry.UpdateRcvDateByCardCode(cardCode, DateTime.Now);
            // The source receipt is marked as read.
            ObjHelper.GetGovQry.SaveGovQryReadDoc(Doc.FCardCode);
            //Вставляемо інф. про прив'язку
            ObjHelper.GetReps.SaveDocParent(cardCode, Doc.FCardCode);

            // The new document's card code; -1 is returned only when no answer form exists.
            return cardCode;

        }



    }
}
