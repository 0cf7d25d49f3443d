/*
 * Moves the edited document, and for packet forms the other documents of its packet, between
 * workflow states: it checks related documents for locks, returns documents to the new state,
 * marks the document checked, signs it and sends it. Most steps persist status and send state
 * through repository calls and then mirror them into FDocData, so the in-memory card matches the
 * stored one. SetDocPrepared and SetDocSigned both act on the list from GetPacketDocsWithCurrent,
 * and a failed signing can fall back to SetDocPrepared or SetDocChecked. SetDocSigned opens a
 * crypto transaction and closes it in a finally block, so every certificate dialog and signing
 * call inside runs within that one transaction. The ReadOnly flag and the visual report are
 * updated last, from the state each step leaves behind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;

using DevExpress.XtraRichEdit;

using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Designer.Control;
using MELVILIA.Config;
using MELVILIA.Report;
using MELVILIA.VbScript;

using ZvitShared.Client;
using ZvitShared.Mechanics;
using ZvitDocFlowInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitDocFlowInterface.Rst;
using EvreTix.galsarix;
using EvreTix.Properties;
using EvreTix.RTFDoc;
using EvreTix.Doc;
using ZvitInterface.ExeCryptor;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitData;
using static ZvitData.CertDS;
using static ZvitData.RepDS;
using static ZvitData.SignImagesDS;

namespace EvreTix
{
    public partial class UCDocEdit : UserControl, Doc.IUCDocEdit
    {
        #region Common anonymous

        #region Private methods

        /// <summary>
        /// Проверка достпности документа
        /// </summary>
        private bool CheckBlockedDocs(EAccessTypeMess messType)
        {
            // Collects the documents related to the current one into a REPRST2 table and lets
            // GalsaRixEng.RemoveBlockedDocs decide, using messType, whether they are available.
            // The result of that call is returned as is.
            IReps _repObject = MELVILIAEnvironment.GetObject<IReps>();
            REPRST2DataTable repTable = new REPRST2DataTable();
            REPRST2Row repRow;
            CARDDataTable cdt;
            
            long parCode;

            // A card with no parent is treated as the root, so its own CODE is used to find its
            // children; otherwise the parent's code is used and the parent row is added first.
            if (Doc.FCardData.IsIDPARENTNull())
                parCode = Doc.FCardData.CODE;
            else
            {
                parCode = Doc.FCardData.IDPARENT;
                // The parent card is read without data; if nothing comes back, only the child rows
                // are collected.
                cdt = _repObject.GetCardData(parCode, false);
                if (cdt != null && cdt.Count > 0)
                {
                    repRow = repTable.NewREPRST2Row();
                    repRow["CODE"] = cdt[0]["CODE"];
                    repRow["IDPARENT"] = cdt[0]["IDPARENT"];
                    repRow["FORM"] = cdt[0]["FORM"];
                    repRow["CHARCODE"] = cdt[0]["CHARCODE"];
                    // The card's FORMNAME column goes into the NAME column of the lock table; the
                    // other four columns are copied by the same name.
                    repRow["NAME"] = cdt[0]["FORMNAME"];
                    repTable.AddREPRST2Row(repRow);
                }
            }

            object chCode = null;

            // A null result leaves the table with at most the parent row, and RemoveBlockedDocs
            // still runs on it.
            DataTable chRows = _repObject.GetCardCodesByIdParent(parCode);
            if (chRows != null)
                foreach (DataRow dr in chRows.Rows)
                {
                    // Rows whose CODE is null or DBNull are skipped, so Convert.ToInt64 only sees
                    // real codes.
                    if (dr["CODE"] != null && dr["CODE"] != DBNull.Value)
                    {
                        chCode = dr["CODE"];
                        long ddCode = Convert.ToInt64(chCode);
                        // The current document is left out of the table, so only its parent and
                        // siblings (or its own children, for a root card) are checked. Example:
                        // parent 10 with children 11, 12, 13 and current card 12 gives the rows
                        // 10, 11 and 13.
                        if (ddCode != Doc.FCardData.CODE)
                        {
                            cdt = _repObject.GetCardData(ddCode, false);
                            if (cdt != null && cdt.Count > 0)
                            {
                                repRow = repTable.NewREPRST2Row();
                                repRow["CODE"] = cdt[0]["CODE"];
                                repRow["IDPARENT"] = cdt[0]["IDPARENT"];
                                repRow["FORM"] = cdt[0]["FORM"];
                                repRow["CHARCODE"] = cdt[0]["CHARCODE"];
                                repRow["NAME"] = cdt[0]["FORMNAME"];
                                repTable.AddREPRST2Row(repRow);
                            }
                        }
                    }
                }

            List<LockDocListItem> lockList;

            return GalsaRixEng.RemoveBlockedDocs(
                                              repTable,
                                              messType,
                                              true,
                                              out lockList);
        }

        private void SetDocPrepared()
        {
            // Works through the packet documents, current one included, and returns each one to
            // the new, unsigned state by a rule chosen from its FDocState.
            List<long> li = GetPacketDocsWithCurrent();
            // The signer check runs once, for the first document that reaches the signature
            // branch; if it fails, the method returns and the remaining documents are left
            // unchanged.
            bool firstD = true;

            // Stays false while the user cancels, so each further document waiting to send asks
            // the question again until the user confirms.
            bool setAndSend = false;
            // Set after a packet child has been copied; the next loop pass returns at once, so one
            // call makes at most one such copy.
            bool copShoved = false;
            foreach (long item in li)
            {
                if (copShoved)
                    return;
                ZDocumentImplData doc = null;
                try
                {
                    if (item == FDocData.FCardCode)
                    {
                        // The send state of the current document is read fresh from the repository
                        // before its state is judged. Enum.Parse on the numeric string maps, for
                        // example, 10 to the DocSendStt member with value 10.
                        int docSendStt = RepManagerObject.GetDocSendStt(FDocData.FCardCode);
                        FDocData.FDocSendStt = (DocSendStt)Enum.Parse(
                                                                        typeof(DocSendStt),
                                                                        docSendStt.ToString());
                        FDocData.FCardData.SENDSTT = docSendStt;
                        doc = FDocData;
                    }
                    else
                    {
                        // Other packet documents are opened without data only to read their state;
                        // the finally block closes them again.
                        doc = ObjHelper.GetReps.OpenDocumentWithoutData(item, true);
                    }

                    if (doc.FDocState == DocState.dsCheck)
                    {
                        // A document in the check state only gets its stored status set back to
                        // new; its sign data is not touched.
                        RepManagerObject.SaveDocStatus(doc.FCardCode, (int)DocStatus.dsNew);
                        if (item == FDocData.FCardCode)
                        {
                            FDocData.FStatus = DocStatus.dsNew;
                            if (ReadOnly)
                                ReadOnly = false;
                        }
                    }
                    else if ((doc.FDocState == DocState.dsWaitSign) ||
                            (doc.FDocState == DocState.dsWaitSend &&
                            doc.FCardData.SENDSTT == 10 && doc.FDocSignData != null))
                    {
                        // This branch handles documents waiting for a signature, and documents
                        // waiting to send whose SENDSTT is 10 and that still have sign data.
                        if (firstD)
                        {
                            firstD = false;
                            if (!ZvitClientInterface.Utils.CheckSigners(doc.FCardCode, false))
                                return;
                        }

                        disableAllOperation = false;
                        // The journal signatures are deleted whatever the outcome, but status,
                        // send state and the in-memory sign data are reset only when the
                        // signing-registry row was removed.
                        bool deleted = RepManagerObject.DeleteFromDocSigningReestr(
                                                                            Convert.ToInt64(doc.FDocSignData.CODE), null);
                        RepManagerObject.DeleteFromCardJournalAllSign(Convert.ToInt64(doc.FCardCode));
                        if (deleted)
                        {
                            RepManagerObject.SaveDocStatus(doc.FCardCode, (int)DocStatus.dsNew);
                            RepManagerObject.SaveDocSTT(doc.FCardCode, 0);
                            // The cached signer check results no longer match the removed
                            // signatures, so they are cleared.
                            if (_SignerChecker != null)
                                _SignerChecker.Clear();
                            if (item == FDocData.FCardCode)
                            {
                                FDocData.FDocSendStt = DocSendStt.dsttNone;
                                FDocData.FStatus = DocStatus.dsNew;
                                FDocData.FDocSignData = null;
                            }

                            #region DocFlow
                            if (_DocInfo != null)
                            {
                                // The in-process exchange entry is added unless both SendPerson
                                // and SendDpa equal 100; Route 1 selects the income move type, any
                                // other value the outcome type.
                                if (_DocInfo.SendPerson != 100 || _DocInfo.SendDpa !=100)
                                {
                                    _DocInfo.XchgCode = NaklFunction.GetXchgCode(FDocData.FormCode, _DocInfo.Route == 1 ? NaklMoveType.Income : NaklMoveType.Outcome, visualDoc);
                                    IDFDocs dfs = MELVILIAEnvironment.GetObject<IDFDocs>();
                                    // No exchange code means no entry. The last argument is 1 for
                                    // an income exchange and 0 otherwise; the current document's
                                    // card code is what gets added.
                                    if (_DocInfo.XchgCode.HasValue)
                                        dfs.DirectAddToInProc(new long[] { FDocData.FCardCode }, Client.Globals.CurrentFirm, (int)_DocInfo.XchgCode.Value, (_DocInfo.XchgCode.Value == DFXchgCode.Income) ? 1 : 0);
                                }
                            }
                            #endregion
                        }
                        // The view is refreshed and unlocked for the current document even if the
                        // registry deletion failed, so the journal shows the stored state.
                        if (item == FDocData.FCardCode)
                        {
                            RefreshCardJournalAndDocSign();
                            if (isDocInPartialEditMode)
                                StopPartialEditMode();

                            if (ReadOnly)
                                ReadOnly = false;
                            viewVisualDocument.SetReportFocus();

                            FDocData.AskBeforeSave = true;
                        }
                    }
                    else if (doc.FDocState == DocState.dsWaitSend)
                    {
                        // For a document already prepared for sending, the user is asked whether
                        // to make a new copy to work on.
                        if (!setAndSend &&
                            MsgBox.Show(ZvitInterface.Doc.DocEdit.NewOperStr2, Client.Globals.PrgName,
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                            setAndSend = true;
                        if (setAndSend)
                        {
                            // A packet child whose card has a positive parent id is copied into
                            // the packet with CopyChild. The parent id is passed only when the
                            // current send state is numerically 0, and the new document is opened
                            // only when a positive code comes back.
                            if (_IsPacketForm && !Doc.FCardData.IsIDPARENTNull() && Doc.FCardData.IDPARENT > 0)
                            {
                                copShoved = true;
                                long organiadCode = (int)FDocData.FDocSendStt == 0 ? Doc.FCardData.IDPARENT : 0;
                                long newCode = FormSelPerPackedList.CopyChild(FDocData.FCardCode, organiadCode, 
                                    doc.FCardData.PERDATE, (EPeriodType)doc.FCardData.PERTYPE, DocMoveType.Income, 
                                    Client.Globals.CurrentFirm);
                                if (newCode > 0L)
                                {
                                    ZDocumentImplData newDoc = RepManagerObject.OpenDocument(newCode, false);
                                    if(newDoc != null)
                                        DocManager.OpenDocView(newDoc, _SubSystem);
                                }
                            }
                            else
                            {
                                // A new document object that carries only the card code is enough
                                // for CopyDocument, which copies with the source's period date and
                                // type under the current user.
                                ZDocumentImplData copDoc = new ZDocumentImplData();
                                copDoc.FCardCode = doc.FCardCode;
                                ZDocumentImplData newDoc = RepManagerObject.CopyDocument(
                                                    copDoc,
                                                    null,
                                                    doc.FCardData.PERDATE,
                                                    (EPeriodType)doc.FCardData.PERTYPE,
                                                    (int)ZvitClientInterface.Client.Globals.UserID);
                                // Only a copy of the current document is opened in a new view,
                                // with a clone of the edit parameters when they exist; for other
                                // packet documents the source is closed.
                                if (item == FDocData.FCardCode)
                                UCDocMain.OpenDocView(
                                                    newDoc,
                                                    EditParams != null ? (DocEditParams)EditParams.Clone() : null,
                                                    _SubSystem);
                                else
                                    RepManagerObject.CloseDocument(doc.FCardCode);
                            }
                        }
                    }
                    // This is a separate check after the chain above, so a document with no state
                    // gets status new and send state 0 stored without any question to the user.
                    if (doc.FDocState == DocState.dsNone)
                    {
                        RepManagerObject.SaveDocStatus(doc.FCardCode, (int)DocStatus.dsNew);
                        RepManagerObject.SaveDocSTT(doc.FCardCode, 0);
                        if (item == FDocData.FCardCode)
                        {
                            FDocData.FStatus = DocStatus.dsNew;
                            FDocData.FDocSendStt = DocSendStt.dsttNone;
                            if (ReadOnly)
                                ReadOnly = false;
                            viewVisualDocument.SetReportFocus();
                        }
                    }
                }
                finally
                {
                    // Runs on exceptions and early returns too, so every opened non-current
                    // document is closed and disposed; the current document stays open because the
                    // editor owns it.
                    if (item != FDocData.FCardCode)
                    {
                        ObjHelper.GetReps.CloseDocument(item);
                        doc?.Dispose();
                        doc = null;
                    }
                }
            }
        }

        private void SetDocChecked()
        {
            // Any existing signature-registry row is removed first, because a checked document
            // must be signed again later; the sign data is cleared only when that removal
            // succeeds.
            if (FDocData.FDocSignData != null)
            {
                if (FDocData.FDocState == DocState.dsWaitSign ||
                    FDocData.FDocState == DocState.dsWaitSend)
                {
                    if (RepManagerObject.DeleteFromDocSigningReestr(
                                                                    Convert.ToInt64(
                                                               FDocData.FDocSignData.CODE), null))
                    {
                        FDocData.FDocSignData = null;
                    }

                }
            }
            // The edited data is posted before the check, so CheckDocument(true) validates what
            // the user sees; afterwards the document is made editable again.
            PostDocumentData();
            CheckDocument(true);
            ReadOnly = false;
            // The focused cell is reset only in the report view; the electronic-form mode skips
            // it.
            if(!IsEFormMode)
                viewVisualDocument.ResetCurrentCellFocus();
        }

        private void SetDocSigned()
        {
            // One crypto transaction covers the whole signing. EndCryptoTrans is in a finally
            // block, so it runs even when signing throws or returns early.
            Guid? cryptTrans = DocSigner.BeginCryptoTrans(true);
            try
            {
                SetDocSigned(cryptTrans);
            }
            finally
            {
                DocSigner.EndCryptoTrans(cryptTrans);
            }
        }

        private void SetDocSigned(Guid? cryptTrans)
        {
            // Filled through ref by GetDocumentSigningData in the default packet path, and then
            // copied into each row's SIGNFILE.
            byte[] fn = null;
            IProtect _IProtect = MELVILIAEnvironment.GetObject<IProtect>();

            #region V3099
            // проверка наличтя ключа
            if (Client.Globals.InteropMode == PrgInteropMode.Host)
            {
                // The key is checked only when the program runs in host interop mode; any result
                // other than Ok shows a message and stops before any registry change.
                KeyChkResult result = _IProtect.CanProcess(Client.Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization);
                if (result != KeyChkResult.Ok)
                {
                    // A demo-key result shows the CmplInvalid resource, while every other failure
                    // shows the general license warning.
                    MsgBox.Show(result == KeyChkResult.ErrDemoKey ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            #endregion

            bool result2 = false;
            var reporstListCardCode = GetPacketDocsWithCurrent();
            try
            {
                try
                {
                    // Puts the packet documents, or the current one, into the signing registry; a
                    // true result marks the document as waiting for a signature.
                    result2 = SetDocToSignReestr(reporstListCardCode);
                }
                catch (Exception ex)
                {
                    // Unwraps two levels of wrapping, so an ExportZDocXMlException wrapped twice
                    // reaches the catch below. Example: a wrapper holding a wrapper holding the
                    // export error is rethrown as the export error itself.
                    throw ex.InnerException?.InnerException ?? ex;
                }
            }
            catch (ExportZDocXMlException ex)
            {
                // Export error code 10 is passed on to the caller, while any other export error is
                // shown to the user and ends the signing.
                if (ex.ExportErrorCode == 10)
                    throw;
                MsgBox.Show(ex.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The signing steps run only when the document is now waiting for a signature; in any
            // other state control goes straight to the read-only update at the end.
            if (FDocData.FDocState == DocState.dsWaitSign)
            {
                if (result2)
                {
                    FDocData.FDocSendStt = DocSendStt.dsttWaitSign;
                    RefreshDocSendStt();
                }
                else if (Client.Globals.DemoMode)
                    return;

                // The subsystem type picks the signing settings; for invoice forms it comes from
                // the form code, while government request forms are moved to the request
                // subsystem.
                if (_IsNaklForm)
                    FDocData.SubSystemType = SignSettHelper.GetFormPartByFormCode((long)FDocData.FormCode);
                else
                {
                    if (NaklFunction.isRequestGovQryMainTypes(null, FDocData.FTmpl.FTmplData.CHARCODE) ||
                        NaklFunction.isRequestGovQry(GovQryType.RequestBalance, null, FDocData.FTmpl.FTmplData.CHARCODE))
                        FDocData.SubSystemType = ZFormPartSubSys.SubGovQry;
                }


                DocSigner docSigner = new DocSigner(FDocData.SubSystemType, _SubSystem);
                docSigner.docSignRow = FDocData.FDocSignData;

                bool inSigningQeueu = false;

                #region Shanty at Balance

                // For the account subsystem, the queue is treated as missing when the PN (for PN
                // forms) or balance subsystem has no signature settings for the current firm.
                if (FDocData.SubSystemType == ZFormPartSubSys.SubSchet)
                {
                    inSigningQeueu = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ISignSettings)) as ISignSettings)
                        .GetSignInfoList(Client.Globals.CurrentFirm,
                        (NaklFunction.IsPNForm((long)FDocData.FormCode) ? ZFormPartSubSys.SubPN : ZFormPartSubSys.SubBalance)).Length == 0;
                }
                #endregion

                #region Signing queue
                // The queue check decides whether signing can go on; a failure leads to the abort
                // branch below.
                bool _SignParam = docSigner.CheckSignQueue();

                #region Очень нам нужно добавить подписи к останкам
                // If the queue passed but no settings were found, the queue list is dropped and
                // checked again. If that second check fails, the document's own subsystem settings
                // are read, and any settings there keep signing going.
                if (_SignParam && inSigningQeueu)
                {
                    docSigner.signQueueList = null;
                    _SignParam = docSigner.CheckSignQueue();
                    if (!_SignParam)
                    {
                        inSigningQeueu = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ISignSettings)) as ISignSettings)
                        .GetSignInfoList(Client.Globals.CurrentFirm, FDocData.SubSystemType).Length == 0;
                        if (!inSigningQeueu)
                            _SignParam = true;
                    }
                }
                #endregion


                // Aborting takes every packet document (or the current one by its sign code) out
                // of the registry, resets its send state to none and clears the in-memory sign
                // data; the return skips the read-only update at the end.
                if (!_SignParam || inSigningQeueu)
                {
                    DocSendStt docStt = DocSendStt.dsttNone;
                    if (reporstListCardCode.Count > 0)
                        foreach (var item in reporstListCardCode)
                        {
                            RepManagerObject.DeleteFromDocSigningReestr(null, item);
                            RepManagerObject.SaveDocSTT(item, (int)docStt);
                        }
                    else
                    {
                        RepManagerObject.DeleteFromDocSigningReestr((long)FDocData.FDocSignData.CODE,
                                                                          FDocData.FCardCode);
                        RepManagerObject.SaveDocSTT(FDocData.FCardCode, (int)docStt);
                    }
                    FDocData.FDocSignData = null;
                    FDocData.FDocSendStt = docStt;
                    return;
                }
                #endregion

                docSigner.SetDocInfo = FDocData;

                bool signResult = false;

                // The FSS main form signs everything through one special call and skips the
                // specific, appendix and default paths below.
                if (IsFSSMainForm)
                    signResult = docSigner.MakeSpecialDocAllSign(
                                false, true, true, SubSystems.FSS, null);
                else
                {
                    #region Specific
                    // Set by a specific branch that has already stored the result, so the default
                    // signing below is skipped.
                    bool statusSet = false;

                    if (NaklFunction.IsDPI02001(FDocData.FTmpl.FTmplData.GRPCODE) ||
                        NaklFunction.isFJ13920(FDocData.FTmpl.FTmplData.GRPCODE))
                        DocManager.PrepareSignForDog(FDocData, VisualDoc, ref statusSet, _SubSystem, docSigner);
                    else if (NaklFunction.isAnswerGovQry(GovQryType.AnswerBalance, null, FDocData.FTmpl.FTmplData.CHARCODE))
                    {
                        // The registry row gets state 2 and a signature number one less than the
                        // length of the firm's signing queue. statusSet is not set here, so the
                        // default signing still follows.
                        FDocData.FDocSignData.STATE = 2;
                        var qs = DocSignHelper.CreateSignQueueList(Client.Globals.CurrentFirm, ZFormPartSubSys.None);
                        FDocData.FDocSignData.SIGNNUM = qs.Length - 1;
                        RepManagerObject.SaveDocInSigningReestr(FDocData.FDocSignData.Table as DOCSIGNDataTable);
                    }
                    else if (FDocData.FTmpl.FTmplData.CHARCODE == "Z0200301" ||
                        FDocData.FTmpl.FTmplData.CHARCODE == "Z0200401" ||
                        FDocData.FTmpl.FTmplData.CHARCODE == "Z0100301" ||
                        FDocData.FTmpl.FTmplData.CHARCODE == "Z0100401")
                    {
                        // For these four templates, each non-empty serial number in column TAB1_A2
                        // is signed in turn. Each new signature is made over the buffer the
                        // previous one produced.
                        if (FDocData.FDocSignData != null)
                        {
                            CERTIFDataTable cert = new CERTIFDataTable();
                            IDocumentTable dt = VisualDoc.GetTable("TAB1");
                            int rc = dt.GetRowCount();
                            bool startSign = false;
                            for (int i = 0; i < rc; i++)
                            {
                                // The certificate table is cleared for each row, so a certificate
                                // found for one row is never offered for the next.
                                cert.Clear();
                                string sn = dt.GetRow(i).GetStringValue("TAB1_A2");
                                if (!string.IsNullOrEmpty(sn))
                                {
                                    // Lookup by serial number comes first; only when it finds
                                    // nothing is the organization's certificate with the auth-code
                                    // level used.
                                    using (CERTIFDataTable certTmp = ObjHelper.GetCert.GetCertBySN(sn))
                                    {
                                        if (certTmp != null && certTmp.Rows.Count > 0)
                                            cert.Merge(certTmp);
                                    }
                                    if (cert == null || cert.Rows.Count == 0)
                                    {
                                        using (CERTIFDataTable certTmp = ZvitShared.Helpers.MailerCommons.GetOrgCertBySignLevel(Client.Globals.Ctx, DocSignState.WithAuthCode, true))
                                        {
                                            if (certTmp != null && certTmp.Rows.Count > 0)
                                                cert.Merge(certTmp);
                                        }
                                    }

                                    if (cert == null || cert.Rows.Count == 0)
                                    {
                                        // If neither lookup finds a certificate, an error is shown
                                        // and the whole method returns; the signing so far is not
                                        // stored in the registry.
                                        MsgBox.Show(ZvitShared.Resource.MailResource.ErrCertNotExists, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }

                                    using (FormSelectCert frm = new FormSelectCert(new SignInfo(DocSignState.WithAccAuthCode), cert, cryptTrans))
                                    {
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            bool isFree = _IProtect.IsFreeForm(FDocData.FTmpl.FTmplData.CHARCODE);
                                            byte[] fileBuffer = FDocData.FDocSignData.SIGNFILE;
                                            byte[] newFileBuffer = null;
                                            // Signs the current SIGNFILE with a timestamp using
                                            // the key, token, certificate and password chosen in
                                            // the dialog; the result replaces SIGNFILE.
                                            ZvitShared.Helpers.SignHelper.MakeSignWithTSP(Client.Globals.Ctx,
                                                                                          fileBuffer,
                                                                                          out newFileBuffer,
                                                                                          frm.SelSKeyBuffer,
                                                                                          frm.TokenId,
                                                                                          frm.SelCertBuffer,
                                                                                          frm.SelSKeyPwd,
                                                                                          true,
                                                                                          ZFormPart.SubFormSigned,
                                                                                          false,
                                                                                          false,
                                                                                          (long)FDocData.FCardData.IDORG,
                                                                                          _SubSystem,
                                                                                          isFree,
                                                                                          FDocData.FormCode == 0,
                                                                                          false,
                                                                                          false, false,
                                                                                          result: null);
                                            FDocData.FDocSignData.SIGNFILE = newFileBuffer;
                                            startSign = true;
                                            // A certificate at the auth-code level ends the loop
                                            // after its signature, so later rows are not signed.
                                            if (frm.CertSignLevel == DocSignState.WithAuthCode)
                                                break;

                                        }
                                        else
                                        {
                                            // Cancelling the dialog stores the
                                            // waiting-for-signature send state and clears
                                            // startSign. Any signatures already made for earlier
                                            // rows are then left unsaved.
                                            FDocData.FDocSendStt = DocSendStt.dsttWaitSign;
                                            RepManagerObject.SaveDocSTT(FDocData.FCardCode, (int)FDocData.FDocSendStt);
                                            startSign = false;
                                            break;
                                        }
                                    }
                                }
                            }

                            // Reached only if the last dialog was confirmed. SIGNNUM gets the
                            // number of the firm's signature settings, and the send-prepared state
                            // is written both to the card and to the registry row.
                            if (startSign)
                            {
                                var charArray = MELVILIAEnvironment.GetObject<ISignSettings>().GetSignInfoList(Client.Globals.CurrentFirm, ZFormPartSubSys.None);
                                FDocData.FDocSignData.SIGNNUM = charArray.Length;

                                FDocData.FDocSendStt = DocSendStt.dsttSendPrep;
                                FDocData.FDocSignData.STATE = (decimal)FDocData.FDocSendStt;
                                RepManagerObject.SaveDocSTT(FDocData.FCardCode, (int)FDocData.FDocSendStt);

                                RepManagerObject.SaveDocInSigningReestr(FDocData.FDocSignData.Table as DOCSIGNDataTable);
                                FDocData.FDocSignData.AcceptChanges();
                            }
                            // Set whenever sign data existed, even after a cancel, so the default
                            // signing never repeats this work for these templates.
                            statusSet = true;

                        }
                    }

                    #endregion

                    // After the specific branches, the user is offered to attach the Appendix 1
                    // documents found for this invoice to the signing.
                    long[] Dod1CodeList = ObjHelper.GetNakl.GetAllCorrespDod1(FDocData.FCardCode);
                    if (Dod1CodeList.Length > 0 && MsgBox.Show("Для даної накладної в системі знайдені Додатки 1. Прив'язати ці документи при відправці?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        DOCSIGNDataTable dsDotDt = new DOCSIGNDataTable();

                        foreach (long item in Dod1CodeList)
                        {
                            // Documents already held in _Dod1SignRows, matched by CARDCODE, are
                            // not registered twice; new ones are opened, registered, kept by their
                            // sign row and closed.
                            bool exist = false;
                            foreach (var item2 in _Dod1SignRows)
                            {
                                if (Convert.ToInt64(item2["CARDCODE"]) == item)
                                {
                                    exist = true;
                                    break;
                                }
                            }
                            if (!exist)
                            {
                                ZDocumentImplData tempDoc = ObjHelper.GetReps.OpenDocumentWithoutData(item, true);
                                DocManager.SetDocToSignReestr(new List<ZDocumentImplData>() { tempDoc }, _SubSystem);
                                _Dod1SignRows.Add(tempDoc.FDocSignData);
                                ObjHelper.GetReps.CloseDocument(item);
                            }
                        }

                        foreach (DOCSIGNRow item in _Dod1SignRows)
                        {
                            dsDotDt.ImportRow(item);
                        }

                        // The current document's sign row is added after the appendix rows, and
                        // the whole set is signed as one account-subsystem pack and saved.
                        dsDotDt.ImportRow(FDocData.FDocSignData);
                        DocSigner.MakePackDocsSign(dsDotDt, ZFormPartSubSys.SubSchet, _SubSystem, cryptTrans);
                        statusSet = true;

                        RepManagerObject.SaveDocInSigningReestr(dsDotDt);
                    }

                    #region Default

                    if (!statusSet)
                    {
                        // With packet documents, a parent that is a packet document is signed
                        // first and then the rest. Example: list 12, 15 with packet parent 10
                        // gives 10, 12, 15; with a parent that is not a packet document it stays
                        // 12, 15.
                        if (reporstListCardCode.Count > 0)
                        {
                            long parentCardCode = RepManagerObject.GetIDParentByCardCode(reporstListCardCode[0]);
                            List<long> l = new List<long>();
                            if (parentCardCode > 0 && RepManagerObject.CheckParentIsPacketDoc(parentCardCode))
                            {
                              l.Add(parentCardCode);
                            }
                            else
                                parentCardCode = 0;

                            foreach (var item in reporstListCardCode)
                            {
                              if (parentCardCode <= 0 ||
                                 item != parentCardCode)
                                l.Add(item);
                            }
                            DOCSIGNDataTable dsDotDt = new DOCSIGNDataTable();
                            foreach (var item in l)
                            {
                                // Each document's signing row gets the file returned in fn.
                                // AcceptChanges runs before the merge, so the merged rows enter
                                // the pack as unchanged.
                                var dt = RepManagerObject.GetDocumentSigningData(item, null, ref fn);
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    dt[0].SIGNFILE = fn;
                                    dt.AcceptChanges();
                                    dsDotDt.Merge(dt);
                                }
                            }
                            StringBuilder message = new StringBuilder();
                            ZFormPartSubSys fpSubType = FDocData.SubSystemType;
                            // Appendix, contract, charge agreement, reconciliation act and
                            // government document parts are signed by Signer and then given a PRZ
                            // file; other parts go through MakePackDocsSign.
                            if (this.Doc.FTmpl.FormPart == (int)FormPartType.fpAppendix ||
                                this.Doc.FTmpl.FormPart == (int)FormPartType.fpAppendix11 ||
                                this.Doc.FTmpl.FormPart == (int)FormPartType.fpDog2017 ||
                                this.Doc.FTmpl.FormPart == (int)FormPartType.fpAgreeCharge2017 ||
                                this.Doc.FTmpl.FormPart == (int)FormPartType.fpActReconciliation2017 ||
                                this.Doc.FTmpl.FormPart == (int)FormPartType.fpGovDoc2017)
                            {
                                Signer signer = new Signer(Client.Globals.Ctx, fpSubType, message);
                                signResult = signer.MakeAllSigns(dsDotDt, _SubSystem, RTFDocumentSignersSide.Rst);
                                if (signResult)
                                {
                                    ZFormPart part = (ZFormPart)this.Doc.FTmpl.FormPart;
                                    byte[] prz = Signer.CreatePRZ(Client.Globals.Ctx, part, _SubSystem, signer.DoneSignList, dsDotDt.Rows);
                                    if (prz != null)
                                    {
                                        // The first row is renamed to the PRZ extension, for
                                        // example a file named A.XML becomes A.PRZ, and its
                                        // content is replaced by the PRZ buffer before saving.
                                        dsDotDt[0].FILENAME = Path.GetFileNameWithoutExtension(dsDotDt[0].FILENAME) + ".PRZ";
                                        dsDotDt[0].SIGNFILE = prz;
                                        RepManagerObject.SaveDocSignRow(dsDotDt);
                                    }
                                }
                            }
                            else
                            {
                                bool isNeedPRZ;
                                signResult = DocSigner.MakePackDocsSign(dsDotDt, fpSubType, out isNeedPRZ, SignerChecker, _SubSystem, message, cryptTrans);
                            }
                            // On failure any collected message is shown; certificate request forms
                            // are then returned to the prepared state, and MOZ reports to the
                            // checked state.
                            if (!signResult)
                            {
                                if (message.Length > 0)
                                    MsgBox.Show(message.ToString(),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (CertReqFunction.IsCertReqForm((long)FDocData.FormCode))
                                    SetDocPrepared();
                                if (RepManagerObject.IsMOZRep((long)FDocData.FormCode))
                                    SetDocChecked();
                            }

                            // Status and send state are read back from the repository after the
                            // pack signing, whether it succeeded or not.
                            FDocData.FStatus = (DocStatus)Enum.Parse(typeof(DocStatus), RepManagerObject.GetDocStatus(FDocData.FCardCode).ToString());
                            FDocData.FDocSendStt = RepManagerObject.GetDocSTT(FDocData.FCardCode);
                        }
                        else
                            signResult = docSigner.MakeDocAllSign(true, RefreshDocSendStt, false, cryptTrans);

                        // Once the document counts as signed, the stored signature images are put
                        // into the report image cells, and the consolidated document relation is
                        // deleted.
                        if (FDocData.FDocSendStt == DocSendStt.dsttSignedForDog ||
                            FDocData.FDocSendStt == DocSendStt.dsttSigned ||
                            FDocData.FDocSendStt == DocSendStt.dsttSendPrepPart ||
                            FDocData.FDocSendStt == DocSendStt.dsttSendPrep ||
                            FDocData.FDocSendStt == DocSendStt.dsttSendOk)
                        {
                            IReps _repObject = MELVILIAEnvironment.GetObject<IReps>();
                            CARDSIGNIMGDataTable signImgDT = _repObject.GetSignImages(FDocData.FCardCode);

                            object o1 = null;
                            object o2 = null;
                            object o3 = null;

                            foreach (CARDSIGNIMGRow item in signImgDT)
                            {
                                if (!item.IsIMGNull() && !item.IsSIGNSTATENull())
                                {
                                    // Prepared images go to the director cell, boss or delegated
                                    // images to the accountant cell, and stamped images to the
                                    // stamp cell; a later row of the same state replaces an
                                    // earlier one.
                                    switch ((DocSignState)item.SIGNSTATE)
                                    {
                                        case DocSignState.Prepared:
                                            o1 = item.IMG;
                                            break;
                                        case DocSignState.BossSigned:
                                        case DocSignState.Delegated:
                                            o2 = item.IMG;
                                            break;
                                        case DocSignState.Stamped:
                                            o3 = item.IMG;
                                            break;
                                    }
                                }
                            }
                            foreach (ReportRow item in VisualDoc.Report.Rows)
                            {
                                foreach (ReportCell item2 in item.Cells)
                                {
                                    if (item2 is ReportImageCell)
                                    {
                                        ReportImageCell item3 = item2 as ReportImageCell;
                                        byte[] buffer = null;
                                        switch (item3.FileName)
                                        {
                                            case "IMGPREDSTAMP.BMP":
                                                buffer = o3 as byte[];
                                                break;
                                            case "IMGDIRSIGN.BMP":
                                                buffer = o1 as byte[];
                                                break;
                                            case "IMGBUHSIGN.BMP":
                                                buffer = o2 as byte[];
                                                break;
                                        }
                                        // Cells with no matching image keep the buffer they
                                        // already had.
                                        if (buffer != null)
                                        {
                                            item3.FileBuff = buffer;
                                        }
                                    }
                                }
                            }
                            _repObject.DelConsDocRel(FDocData.FCardCode);
                        }
                    }
                    #endregion
                }

                if(!IsFSSMainForm)
                {
                    // isSubscribing is set before the journal refresh, which the FSS form does not
                    // get.
                    isSubscribing = true;
                    RefreshCardJournalAndDocSign();
                }
            }

            // The document becomes read-only unless it is FSS, back in the check state, or its
            // card flags contain dfOpendForSign; a null card or null flags count as not opened for
            // signing.
            if (!ReadOnly)
                if (!IsFSSMainForm)
                    if (FDocData.FDocState != DocState.dsCheck)
                        if (FDocData.FCardData == null || FDocData.FCardData.IsFLAGSNull() || !((FDocData.FCardData.FLAGS & (int)DocumentFlags.dfOpendForSign) > 0))
                            ReadOnly = true;

            // Runs after the read-only decision, on every path that reaches the end.
            CheckForStartPartialEditMode();
        }

        private void SetDocSent()
        {
            // docSending is true only while GovSendDocument runs and is reset in the finally
            // block, even when sending throws.
            docSending = true;
            try
            {
                GovSendDocument(null);
            }
            finally
            {
                docSending = false;
            }
        }

        #endregion

        #endregion
    }
}
