/*
 * Handles the action links of the document properties panel and sends the current year's document,
 * with its child documents, either to a corporate receiver or to a main organisation. UpdateProps
 * loads the selected document into _PropsTabViewer and calls FillNextActionTab, which builds the
 * status text and action links from the document's send status and the firm's signing queue. A
 * clicked link reaches OnDocPropsAction, which maps its name to a handler. Both send paths check
 * the licence through IProtect before asking for a receiver, and do all sending between
 * DocSigner.BeginCryptoTrans and EndCryptoTrans. After a successful send to the main organisation,
 * the stored status is reread and the action panel is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinGrid;
using MELVILIA.Common;
using ZvitClientInterface;
using ZvitDocFlowInterface;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.ExeCryptor;
using static ZvitInterface.Mail.MailHeader;
using ZvitShared.Client;
using ZvitClientInterface.Client;
using MsgBox = ZvitClientInterface.MsgBox;

using DocSigner = EvreTix.Doc.DocSigner;
namespace EvreTix.Esv1Df {
    public partial class UCEsv1DfRst : UserControl, ITabUserControl2, ITabPropsDocEditAdapter {

        /// <summary>
        /// Dispatches an action by name, such as the href "Create" written by FillNextActionTab, to
        /// its handler and sets Perfomed so the raiser knows it was handled. "Send" and "SendAgain"
        /// share one handler, and a name not listed here leaves Perfomed unchanged.
        /// </summary>
        private void OnDocPropsAction(object sender, DocPropsActionEventArgs e) {
            switch (e.Name) {
                case "Create":
                    AddDoc();
                    e.Perfomed = true;
                    break;
                case "SendToCorp":
                    SendCorp();
                    e.Perfomed = true;
                    break;
                case "SendToPdr":
                    SendToPdr();
                    e.Perfomed = true;
                    break;
                case "Edit":
                    change_doc_Execute(null);
                    e.Perfomed = true;
                    break;
                case "Sign":
                    sign_reestr_Execute(null);
                    e.Perfomed = true;
                    break;
                case "Send":
                case "SendAgain":
                    send_Execute(null);
                    e.Perfomed = true;
                    break;
                case "CheckMail":
                    // Polls the mailer for incoming mail; the false argument is passed through as
                    // given.
                    ZvitClientInterface.Utils.GetMailer().Receive(false);
                    e.Perfomed = true;
                    break;
                case "RestoreFromTrash":
                    restore_from_trash_Execute(null);
                    e.Perfomed = true;
                    break;
            }
        }


        /// <summary>
        /// Sends the current year's document to a receiver chosen by the user, but only when the
        /// chosen address type is Corporation. Child documents go in the same batch. Nothing
        /// happens when no year row is current or it has no card code yet.
        /// </summary>
        private void SendCorp() {
            Esv1DfRstReport report = FindCurrentYr();
            if (report == null || !report.CardCode.HasValue)
                return;
            ZDocumentImplData doc = ObjHelper.GetReps.OpenDocumentForProp(report.CardCode.Value, false);

            // FR_DF is only a default, because SelectReceiver overwrites addr before it is read on
            // the sending path.
            MailAddrType addr = MailAddrType.FR_DF;
            string receiverName = null;
            long receiverId = 0;

            KeyChkResult pr;
            var crypto = MELVILIA.Config.MELVILIAEnvironment.GetObject<IProtect>();

            // Asks the protection service whether this firm may process a document of this
            // template, period date and period type. The last argument tells it whether the
            // program runs in integrated mode.
            pr = crypto.CanProcessDocDate(
                Client.Globals.CurrentFirm,
                doc.FTmpl.FTmplData.CHARCODE,
                doc.FCardData.PERDATE,
                doc.FCardData.PERTYPE,
                ResourceLifeTimeManager.IsNetRealization,
                SubSystems.Esv1Df,
                Client.Globals.InteropMode == PrgInteropMode.Integrated);
            // Integrated mode also needs the reports-calculation module licensed; otherwise the
            // result is downgraded to InvalidModuleForCrypt, so the error message below is shown.
            if (pr == KeyChkResult.Ok && Client.Globals.InteropMode == PrgInteropMode.Integrated && !crypto.CanRunModule(Client.Globals.CurrentFirm, SubSystems.ReportsCalculation))
                pr = KeyChkResult.InvalidModuleForCrypt;

            // The receiver dialog appears only after the licence check passes, so a user without a
            // licence is never asked to pick a receiver. Cancelling the dialog aborts the send
            // before any crypto transaction starts.
            if (pr == KeyChkResult.Ok)
                if (!DocManager.SelectReceiver(doc.FTmpl.FormPart, doc.FTmpl.FormPrtGrp, true, out addr, out receiverName, out receiverId))
                    return;

            if (pr != KeyChkResult.Ok) {
                // CmplInvalid gets its own resource text; every other failed result shows the
                // generic licence warning.
                MsgBox.Show(pr == KeyChkResult.CmplInvalid ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Every path from here on ends the transaction in finally, even when the chosen
            // address is not Corporation and nothing is sent.
            DocSigner.BeginCryptoTrans(false);
            try {
                if (addr == MailAddrType.Corporation) {
                    List<ZDocumentImplData> tmpList = new List<ZDocumentImplData> { doc };
                    // Collects child documents by parent card code. Rows whose CODE is null,
                    // DBNull or not positive are skipped, and so is any child that fails to open,
                    // so the batch always starts with the parent document.
                    using (DataTable subForms = ObjHelper.GetReps.GetCardCodesByIdParent(doc.FCardCode)) {
                        foreach (DataRow dr in subForms.Rows) {
                            if (dr["CODE"] != null && dr["CODE"] != DBNull.Value) {
                                long duCode = Convert.ToInt64(dr["CODE"]);
                                if (duCode > 0) {
                                    ZDocumentImplData duDoc = ObjHelper.GetReps.OpenDocumentForProp(duCode, false);
                                    if (duDoc != null)
                                        tmpList.Add(duDoc);
                                }
                            }
                        }
                    }

                    DocManager.PrivateSendDocuments(receiverId, tmpList, SubSystems.Esv1Df);
                }
            } finally {
                DocSigner.EndCryptoTrans();
            }
        }

        /// <summary>
        /// Sends the current year's document and its children to the main organisation. The
        /// receiver is the configured main-org address when forwarding to the main organisation is
        /// enabled and that address is non-zero; otherwise the user picks one. On success it
        /// refreshes the document's send status and the action panel.
        /// </summary>
        private void SendToPdr() {
            Esv1DfRstReport currYr = FindCurrentYr();
            if (currYr == null || !currYr.CardCode.HasValue)
                return;
            ZDocumentImplData currDoc = ObjHelper.GetReps.OpenDocumentForProp(currYr.CardCode.Value, false);
            MailAddrType mat;
            string friendlyMainOrgName;
            long mainOrgId = 0;

            var crypto = MELVILIA.Config.MELVILIAEnvironment.GetObject<IProtect>();

            KeyChkResult pr = crypto.CanProcessDocDate(
                Client.Globals.CurrentFirm,
                currDoc.FTmpl.FTmplData.CHARCODE,
                currDoc.FCardData.PERDATE,
                currDoc.FCardData.PERTYPE,
                ResourceLifeTimeManager.IsNetRealization,
                SubSystems.Esv1Df,
                Client.Globals.InteropMode == PrgInteropMode.Integrated);
            if (pr == KeyChkResult.Ok && Client.Globals.InteropMode == PrgInteropMode.Integrated && !crypto.CanRunModule(Client.Globals.CurrentFirm, SubSystems.ReportsCalculation))
                pr = KeyChkResult.InvalidModuleForCrypt;
            if (pr == KeyChkResult.Ok) {
                // A MainOrgMailAddr of 0 means no address is configured, so the code falls back to
                // the receiver dialog even when SendRepsToMain is set.
                if (Client.Globals.SendRepsToMain && Client.Globals.MainOrgMailAddr != 0) {
                    // If the configured main-org address fails its check, the send is abandoned
                    // without a message from this method.
                    if (!DocManager.CheckMainOrgMailAddr())
                        return;
                    mainOrgId = Client.Globals.MainOrgMailAddr;
                } else {
                    if (!DocManager.SelectReceiver(currDoc.FTmpl.FormPart, currDoc.FTmpl.FormPrtGrp, true, out mat, out friendlyMainOrgName, out mainOrgId))
                        return;
                }
            }

            // The same licence failure handling as in SendCorp: the dialog has not been shown, and
            // nothing has been opened yet.
            if (pr != KeyChkResult.Ok) {
                MsgBox.Show(pr == KeyChkResult.CmplInvalid ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DocSigner.BeginCryptoTrans(false);
            ZDocumentImplData doc = null;
            List<ZDocumentImplData> sendDocs = new List<ZDocumentImplData>();
            // Records only the card codes that this method opens itself, meaning IsDocumentOpened
            // reported them as not open before. The finally block disposes only those, so
            // documents already open elsewhere stay open.
            List<long> openedDocs = new List<long>();
            IReps repsTrans = ObjHelper.GetReps;
            try {
                string creator;
                // The open check must come before OpenDocument; once the document is opened here,
                // it would always report as opened.
                if (!repsTrans.IsDocumentOpened(currDoc.FCardCode, out creator))
                    openedDocs.Add(currDoc.FCardCode);
                // Unlike SendCorp, this path opens full documents with true rather than
                // property-only copies, and these are the objects passed to the sender.
                doc = repsTrans.OpenDocument(currDoc.FCardCode, true);
                sendDocs.Add(doc);

                // Children are found by the parent card code, with the same skipping of null,
                // DBNull and non-positive codes as in SendCorp.
                using (DataTable subForms = repsTrans.GetCardCodesByIdParent(currDoc.FCardCode)) {
                    foreach (DataRow dr in subForms.Rows) {
                        if (dr["CODE"] != null && dr["CODE"] != DBNull.Value) {
                            long duCode = Convert.ToInt64(dr["CODE"]);
                            if (duCode > 0) {
                                if (!repsTrans.IsDocumentOpened(duCode, out creator))
                                    openedDocs.Add(duCode);
                                ZDocumentImplData duDoc = repsTrans.OpenDocument(duCode, true);
                                if (duDoc != null)
                                    sendDocs.Add(duDoc);
                            }
                        }
                    }
                }

                // Sends the batch as an INP document type. The method returns false when the send
                // did not succeed, and then status and panel are left as they were.
                if (DocManager.SendDocumentsToPdr(mainOrgId, sendDocs, KvtDocType.INP, true, SubSystems.Esv1Df)) {
                    // Reads the new status from the store rather than guessing it, because the
                    // sender decides which status the document moves to.
                    int nextStt = ObjHelper.GetReps.GetDocSendStt(currDoc.FCardCode);
                    // Enum.Parse accepts the numeric string, so, for example, a stored value of 3
                    // becomes the DocSendStt member whose value is 3. A number with no named
                    // member still parses without error.
                    currDoc.FDocSendStt = (DocSendStt)Enum.Parse(typeof(DocSendStt), nextStt.ToString());
                    FillNextActionTab();
                }
            } finally {
                DocSigner.EndCryptoTrans();
                // Disposal happens after EndCryptoTrans and also covers exceptions, so documents
                // opened here are released even when sending throws.
                sendDocs.ForEach(delegate(ZDocumentImplData sentDoc) {
                    if (sentDoc != null && openedDocs.Contains(sentDoc.FCardCode)) sentDoc.Dispose();
                });
            }
        }

        /// <summary>
        /// Builds the action panel as two strings, a status title and a list of action links
        /// separated by DOT and BR markers, and passes them to SetActionContent. It does nothing
        /// outside the modern view.
        /// </summary>
        private void FillNextActionTab() {
            StringBuilder labelSrc = new StringBuilder();
            StringBuilder labelState = new StringBuilder();

            if (!Client.Globals.ModernView) return;

            // With more than one cell selected, the panel is cleared, because no single document's
            // status applies.
            if (GetSelctedCell().Count > 1) {
                _PropsTabViewer.SetActionContent(String.Empty, String.Empty);
                return;
            }
            Esv1DfRstReport report = FindCurrentYr();
            Esv1DfRstReportLevel1 parr1 = FindCurrentLev1();

            // In the trash view, a missing level-one row leaves the panel untouched. A missing
            // year row does not stop it, since only parr1 is read below.
            if (Recycle) {
                if (parr1 == null) return;
            }
            else {
                // Outside the trash view, a missing row or card code means no document exists yet.
                // The panel then shows the not-created title, plus a "Create" link when the user
                // may edit, or the limited-access text if no link was added.
                if (parr1 == null || report == null || !report.CardCode.HasValue) {
                    labelState.Append("Розрахунок не створено");
                    if (AccEditDocument) {
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append("<a href=\"Create\">Створити розрахунок</a>");
                    }
                    if (labelSrc.ToString().Trim() == String.Empty)
                        labelSrc.Append(DocEditAction.NDLimited);

                    _PropsTabViewer.SetActionContent(labelState.ToString(), labelSrc.ToString());
                    return;
                }
            }

            // A null status falls back to the default DocSendStt value, which goes through the
            // switch like any stored value.
            DocSendStt sendStt = parr1.SendStt.GetValueOrDefault();
            // The signing queue lists the signature states available for the current firm across
            // all form-part subsystems. Which signature-step link to show depends on both this
            // queue and the send status.
            SignInfo[] sgnLst = DocSignHelper.CreateSignQueueList(Client.Globals.CurrentFirm, ZFormPartSubSys.ALL_FORMPART_SUBSYS);

            switch (sendStt) {
                case DocSendStt.NEW:
                    labelState.Append(DocEditAction.TitleNew);
                    if (AccExport) {
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(DocEditAction.Sign);
                    }
                    if (Client.Globals.SendRepsToMain && AccExport) {
                        labelSrc.Append(DocEditAction.BR);
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(DocEditAction.SendToPdr);
                    }
                    break;
                case DocSendStt.SGNBUH:
                    // For a document at SGNBUH, the queue is tested in order SIGN_DIR, SIGN_BUH,
                    // SIGN_STAMP, and the first state found picks the branch. A non-empty queue
                    // with none of these states adds no title and no link, so only the
                    // limited-access text appears.
                    if (SignInfo.ContainsState(sgnLst, DocSignState.SIGN_DIR)) {
                        labelState.Append(DocEditAction.TitleForBuhSign);
                        if (AccExport) {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(DocEditAction.Sign);
                            labelSrc.Append(DocEditAction.BR);
                        }
                        if (AccEditDocument) {
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(DocEditAction.Edit);
                        }
                        if (Client.Globals.SendRepsToMain) {
                            labelSrc.Append(DocEditAction.BR);
                            labelSrc.Append(DocEditAction.DOT);
                            labelSrc.Append(DocEditAction.SendToPdr);
                        }
                    } 
                    else if (SignInfo.ContainsState(sgnLst, DocSignState.SIGN_BUH)) {
                        SetForSignBuh(labelSrc , labelState , AccExport , AccEditDocument);
                    }
                    else if (SignInfo.ContainsState(sgnLst, DocSignState.SIGN_STAMP)) {
                        SetForSignDir(labelSrc, labelState, AccExport, AccEditDocument);
                    }
                    else if (sgnLst.Length == 0) {
                        // An empty queue still offers Edit, without checking AccEditDocument.
                        labelState.Append(DocEditAction.TitleForSignAnybody);
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(DocEditAction.Edit);
                    }
                    break;
                case DocSendStt.SGNDIR:
                    // At SGNDIR, the queue is tested for SIGN_BUH and then SIGN_STAMP; if neither
                    // is present, the document is treated as signed and the send links are
                    // offered.
                    if (SignInfo.ContainsState(sgnLst, DocSignState.SIGN_BUH)) {
                        SetForSignBuh(labelSrc, labelState, AccExport, AccEditDocument);
                    }
                    else if (SignInfo.ContainsState(sgnLst, DocSignState.SIGN_STAMP)) {
                        SetForSignDir(labelSrc, labelState, AccExport, AccEditDocument);
                    }
                    else {
                        SetForSignStamp(labelSrc , labelState , AccExport , AccEditDocument);
                    }
                    break;
                case DocSendStt.SGNSTMP:
                    // At SGNSTMP, a queued SIGN_STAMP keeps the signing links; without it, the
                    // document is treated as fully signed.
                    if (SignInfo.ContainsState(sgnLst, DocSignState.SIGN_STAMP)) {
                        SetForSignDir(labelSrc, labelState, AccExport, AccEditDocument);
                    }
                    else {
                        SetForSignStamp(labelSrc, labelState, AccExport, AccEditDocument);
                    }
                    break;
                case DocSendStt.SIGNED:
                    SetForSignStamp(labelSrc, labelState, AccExport, AccEditDocument);
                    break;
                case DocSendStt.SENT:
                    labelState.Append(DocEditAction.TitleSent);
                    // The check-reply link appears only for users allowed to receive all mail.
                    if (SubSystemAccess.IsAccessReceiveAll()) {
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(DocEditAction.CheckRpl);
                    }
                    break;
                case DocSendStt.DELIVERED:
                    labelState.Append(DocEditAction.TitleDelivered);
                    // After delivery, the first receipt can always be read; checking mail still
                    // needs receive-all access.
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(DocEditAction.ReadKvt1);
                    if (SubSystemAccess.IsAccessReceiveAll()) {
                        labelSrc.Append(DocEditAction.BR);
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(DocEditAction.CheckMail);
                    }
                    break;
                case DocSendStt.HASKVT1:
                    labelState.Append(DocEditAction.TitleHasKvt1);
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(DocEditAction.ReadKvt2);
                    if (SubSystemAccess.IsAccessReceiveAll()) {
                        labelSrc.Append(DocEditAction.BR);
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(DocEditAction.CheckMail);
                    }
                    break;
                case DocSendStt.APPROVED:
                    labelState.Append(DocEditAction.TitleAccepted);
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(DocEditAction.ReadLastKvt);
                    // BR is appended even when AccExport is false, so the break separates the
                    // read-receipt link from whatever follows.
                    labelSrc.Append(DocEditAction.BR);
                    if (AccExport) {
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(DocEditAction.SendToCorp);
                    }
                    if (Client.Globals.SendRepsToMain && AccExport) {
                        labelSrc.Append(DocEditAction.BR);
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(DocEditAction.SendToPdr);
                    }
                    break;
                case DocSendStt.DENIED:
                    labelState.Append(DocEditAction.TitleRejected);
                    labelSrc.Append(DocEditAction.DOT);
                    labelSrc.Append(DocEditAction.ReadLastKvt);
                    labelSrc.Append(DocEditAction.BR);
                    // A rejected document can be resent or sent to a corporate receiver only with
                    // export rights. The send-to-main link here depends only on SendRepsToMain,
                    // not on AccExport.
                    if (AccExport) {
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(DocEditAction.SendSent);
                        labelSrc.Append(DocEditAction.BR);
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(DocEditAction.SendToCorp);
                    }
                    if (Client.Globals.SendRepsToMain) {
                        labelSrc.Append(DocEditAction.BR);
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(DocEditAction.SendToPdr);
                    }
                    break;
                case DocSendStt.SNDTOMAIN:
                    labelState.Append(DocEditAction.TitleDeliveredToMain);
                    if (SubSystemAccess.IsAccessReceiveAll()) {
                        labelSrc.Append(DocEditAction.DOT);
                        labelSrc.Append(DocEditAction.CheckMainFromMail);
                    }
                    break;
            }
            // Any status that produced no links shows the limited-access text instead of an empty
            // list.
            if (labelSrc.ToString().Trim() == String.Empty)
                labelSrc.Append(DocEditAction.NDLimited);
            // In the trash view, the status title is kept but every other link is replaced by the
            // single restore-from-trash link.
            if (Recycle) {
                labelSrc.Clear();
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(DocEditAction.RestoreFromTrashAction);
            }

            _PropsTabViewer.SetActionContent(labelState.ToString(), labelSrc.ToString());
            // The properties tab is refreshed only when a document is loaded; UpdateProps can set
            // DocData to null before calling here.
            if (_PropsTabViewer.DocData != null)
                _PropsTabViewer.UpdatePropsTab();
        }

        /// <summary>
        /// Appends the TitleForDirSign title and the links for the next signature: Sign needs
        /// export rights, Edit needs edit rights, and SendToPdr needs both forwarding to the main
        /// organisation and export rights.
        /// </summary>
        private static void SetForSignBuh(StringBuilder labelSrc, StringBuilder labelState, bool AccExp, bool AccEdit) {
            labelState.Append(DocEditAction.TitleForDirSign);
            if (AccExp) {
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(DocEditAction.Sign);
                labelSrc.Append(DocEditAction.BR);
            }
            if (AccEdit) {
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(DocEditAction.Edit);
            }
            if (Client.Globals.SendRepsToMain & AccExp) {
                labelSrc.Append(DocEditAction.BR);
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(DocEditAction.SendToPdr);
            }
        }

        /// <summary>
        /// Appends the same links as SetForSignBuh but with the TitleForStampSign title; the two
        /// differ only in the title.
        /// </summary>
        private static void SetForSignDir(StringBuilder labelSrc, StringBuilder labelState, bool AccExp, bool AccEdit) {
            labelState.Append(DocEditAction.TitleForStampSign);
            if (AccExp) {
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(DocEditAction.Sign);
                labelSrc.Append(DocEditAction.BR);
            }
            if (AccEdit) {
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(DocEditAction.Edit);
            }
            if (Client.Globals.SendRepsToMain & AccExp) {
                labelSrc.Append(DocEditAction.BR);
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(DocEditAction.SendToPdr);
            }
        }

        /// <summary>
        /// Appends the signed title and the links for a fully signed document. Send and SendToCorp
        /// need export rights, Edit needs edit rights, and SendToPdr also needs forwarding to the
        /// main organisation.
        /// </summary>
        private static void SetForSignStamp(StringBuilder labelSrc, StringBuilder labelState, bool AccExp, bool AccEdit) {
            labelState.Append(DocEditAction.TitleSigned);
            if (AccExp) {
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(DocEditAction.Send);
                labelSrc.Append(DocEditAction.BR);
            }
            if (AccEdit) {
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(DocEditAction.Edit);
                labelSrc.Append(DocEditAction.BR);
            }
            if (AccExp) {
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(DocEditAction.SendToCorp);
            }
            if (Client.Globals.SendRepsToMain & AccExp) {
                labelSrc.Append(DocEditAction.BR);
                labelSrc.Append(DocEditAction.DOT);
                labelSrc.Append(DocEditAction.SendToPdr);
            }
        }

        private void UpdateProps() {
            // Обновляем контрол документа
            long yrCode = (FindCurrentYr()?.CardCode).GetValueOrDefault();
            // A zero from either lookup means no row is current or it has no card code yet.
            long rptId = (FindCurrentRep()?.CardCode).GetValueOrDefault();

            // A year document must exist and at most one cell may be selected; otherwise the panel
            // is emptied in the else branch.
            if (yrCode > 0 && GetSelctedCell().Count < 2) {
                // The report-level card code takes priority over the year's, so the panel shows
                // the report document whenever one is selected.
                long docCode = yrCode;
                if (rptId > 0)
                    docCode = rptId;

                // Administrators are never read-only; other users get the per-form read-only
                // setting for this firm and document.
                isReadonly = !ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID) && ObjHelper.GetAccessToForms.CheckFormIsReadonly(Client.Globals.UserID, Client.Globals.CurrentFirm, docCode);
                if (_PropsTabViewer != null) {
                    if (docCode > 0) {
                        // Opens a property-only copy for display, the same way the send methods
                        // open the current year document.
                        ZDocumentImplData doc = ObjHelper.GetReps.OpenDocumentForProp(docCode, false);
                        _PropsTabViewer.DocData = doc;
                    }
                    else
                        _PropsTabViewer.DocData = null;

                    if (Client.Globals.ModernView)
                        FillNextActionTab();

                }
            }
            else {
                // With no document or several selected cells, the viewer is cleared, and
                // FillNextActionTab then empties or skips the panel according to its own rules.
                _PropsTabViewer.DocData = null;
                if (Client.Globals.ModernView)
                    FillNextActionTab();
            }
        }
    }
}
