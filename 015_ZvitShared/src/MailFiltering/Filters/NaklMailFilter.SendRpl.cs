/*
 * Builds negative or blocking replies (KVT) for a list of invoice cards and sends them to the
 * partners. SendRPL first tries SendKvtToPostamt and drops the cards it reports from the list. For
 * each remaining card it reads the incoming journal row, opens the document to fill a PartnerInfo,
 * runs the reference-book update, and then reuses an uncompleted reply or builds a new EDILikeRpl
 * body, collecting replies by file name. Imported replies with the journal on are signed inside a
 * crypto transaction. Each reply is then wrapped in an EDI block and either added to the isolated
 * message or sent through Mailer, with results passed to ready-for-crypt continuation props or
 * ProcessSendPartnerAcrossSDOResult.
 */
namespace ZvitShared.MailFiltering.Filters;

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using ZvitShared.MailFiltering.IsolatedProcessing;
using Message = ZvitShared.MailFiltering.IsolatedProcessing.Message;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.RTFDoc;
using ZvitInterface.Utl;
using ZvitShared.EDI;
using ZvitShared.GUIDispatchers;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using static ZvitShared.Mechanics.Mailer;
using ZvitShared.Resource;
using Mail = ZvitInterface.Mail;
using MailHeader = ZvitInterface.Mail.MailHeader;
using RTFDoc = ZvitInterface.RTFDoc;

public partial class NaklMailFilter : IMailProcessor
{
    // В isolatedMessage передается временный контейнер ответов, в буфер для сборки блоков отправки шифрования они не попадают.
    public static bool SendRPL(
        Ctx ctx, Message isolatedMessage, List<long> docs, bool imported, string sysMessage,
        Dictionary<long, PartnerInfo> pInfoList, bool buildRplProto, RTFDoc.SendProto sendProto,
        bool hideMsgBoxes = false, ZDocumentImplData openedDocData = null, bool canUsePrevReason = false, bool isAutoRpl = false,
        CertSk certSK = null, bool disableJournal = false, IMailReceivePrt prt = null, string currFileName = null,
        bool currBySpecOp = false, PartnerInfo pi = null, bool duplicate = false, NaklKVTType kvtType = NaklKVTType.Reject, bool archivedDoc = false, Guid? cryptTrans = null)
    {
        // An empty list returns false at once, before SendKvtToPostamt is called; false is also
        // returned later when no card produced a reply.
        if (docs.Count == 0)
        {
            return false;
        }

        IGlobalConfig cfg = ObjHelper.GetGlobalConfig;
        // The immediate path gets status PrtTomnRpl for imported cards and TmnRpl otherwise, and
        // reports the card codes it handled in rDocs.
        var imm = SendKvtToPostamt(ctx, isolatedMessage, docs, imported ? DocSendStt.PrtTomnRpl : DocSendStt.TmnRpl, sysMessage, hideMsgBoxes, isAutoRpl, out List<long> rDocs, sendProto, certSK, disableJournal, prt, currFileName, currBySpecOp, pi, duplicate, buildRplProto, archivedDoc);

        // Success needs the immediate path to report as many cards as were requested; only the
        // counts are compared, not which codes they are.
        if (imm && rDocs.Count == docs.Count)
        {
            return true;
        }

        // The caller's list is changed in place, so after this loop it holds only the cards still
        // to be answered here. Example: docs {10, 11, 12} and rDocs {11} leave {10, 12} for the
        // reply loop.
        foreach (long rd in rDocs)
        {
            docs.Remove(rd);
        }

        // With no dictionary from the caller a local one is used, so partner info gathered below
        // is then not visible to the caller; a given dictionary receives the new entries.
        if (pInfoList == null)
        {
            pInfoList = new Dictionary<long, PartnerInfo>();
        }

        // Replies are keyed by their final upper-case file name, and the send results further down
        // are matched back through that same key.
        Dictionary<string, RTFDoc.UncompletedReply> rdic = new Dictionary<string, RTFDoc.UncompletedReply>();
        var recs = new SendBlockRecipientList();

        IReps reps = ObjHelper.GetReps;
        INakl nakl = ObjHelper.GetNakl;
        string fileName = string.Empty;

        string sysM = string.Empty;

        // ID_AUTOTARGET_XX Эта переменная актуальная только для текущей ситуации в которой все отклоняемые документы обязательно привязываются к одной задаче
        SubSystems subSys = SubSystems.DocMainArm | SubSystems.DocFlow;
        // Holds the first card that produced a reply; after the loop it selects the original
        // sending header whose template name is copied into the reply header.
        long docCode = -1;
        IRTFs rtf = ObjHelper.GetRTFs;

        IZMail izm = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZMail)) as IZMail;

        // Caches the signer list per SDoc type, so cards of the same type make only one
        // GetSignInfoList call.
        var signCache = new Dictionary<SDoc, SignInfo[]>();

        // Формирование пакета ответов...
        foreach (long r in docs)
        {
            RTFDoc.UncompletedReply rpl = null;

            DocJournalDS.CARDJOURNALOPERDataTable maxDj = reps.GetMinCardJournal(r);
            DataRow[] rows = null;

            // Block replies look for the LockIn journal operation and all other kinds look for
            // VnsIn; sorting by CODE descending puts the highest-coded matching row at rows[0].
            if (kvtType == NaklKVTType.Block)
            {
                rows = rows = maxDj.Select($"OPERTYPE = {(int)DocFlowOperType.LockIn}", "CODE DESC");
            }
            else
            {
                rows = maxDj.Select($"OPERTYPE = {(int)DocFlowOperType.VnsIn}", "CODE DESC");
            }

            // A card without the matching incoming journal row is skipped unless it is archived.
            // Archived cards continue; without a row they get no department, and no reply unless
            // the reply's file name is given.
            if (rows.Length == 0 && !archivedDoc)
            {
                continue;
            }

            string edrpou = null;
            string orgName = null;
            string ipn = null;
            string nds = null;
            ZDocumentImplData dataIw = null;
            bool reUseDocData = false;
            PartnerInfo pInfo = null;
            PartnerInfo taxTnftPi = null;
            try
            {
                PartnerInfo piPtr;
                // With a ready partner given for an imported card and the journal disabled, the
                // document is never opened: dataIw stays null and edrpou, orgName, ipn and nds
                // stay null.
                if (pi != null && imported && disableJournal)
                {
                    piPtr = pi; // only for multiobj contragents
                }
                else
                {
                    // The caller's already-open document is used when it is the same card;
                    // reUseDocData then stops the finally block from closing it.
                    if (openedDocData != null && openedDocData.FCardCode == r)
                    {
                        dataIw = openedDocData;
                        reUseDocData = true;
                    }
                    else
                    {
                        // Archived cards are read from the archive, other cards from the live
                        // store, and a freshly opened document has BasicDisabled set.
                        dataIw = archivedDoc ? reps.OpenDocumentFromArchive(r) : reps.OpenDocument(r, true);
                        dataIw.BasicDisabled = true;
                    }

                    bool isPNForm = NaklFunction.IsPNForm(dataIw.FormCode);
                    bool isD2Form = NaklFunction.IsD2Form(dataIw.FormCode);
                    // The excise flag chooses which field names hold the partner data below.
                    bool isExcise = NaklFunction.IsAlcoExciseForm(dataIw.FormCode) || NaklFunction.IsFuelExciseForm(dataIw.FormCode);
                    VisualDocument wk = dataIw.GetDocumentInstance();

                    // Block replies read EDR_POK, N3 and N4 and use an empty NDS code; excise
                    // forms read only EDRPOU and NAME, so ipn and nds stay null; every other form
                    // reads the FIRM_ fields.
                    if (kvtType == NaklKVTType.Block)
                    {
                        edrpou = wk.GetStringValue("EDR_POK") ?? string.Empty;
                        orgName = wk.GetStringValue("N3") ?? string.Empty;
                        ipn = wk.GetStringValue("N4") ?? string.Empty;
                        nds = string.Empty;
                    }
                    else if (isExcise)
                    {
                        edrpou = wk.GetStringValue("EDRPOU") ?? string.Empty;
                        orgName = wk.GetStringValue("NAME") ?? string.Empty;
                    }
                    else
                    {
                        edrpou = wk.GetStringValue("FIRM_EDRPOU") ?? string.Empty;
                        orgName = wk.GetStringValue("FIRM_NAME") ?? string.Empty;
                        ipn = wk.GetStringValue("FIRM_INN") ?? string.Empty;
                        nds = wk.GetStringValue("FIRM_SRPNDS") ?? string.Empty;
                    }

                    // An existing entry for this card is reused; a new entry keyed by the EDRPOU
                    // is created only when the card has none.
                    pInfoList.TryGetValue(r, out taxTnftPi);

                    if (taxTnftPi == null)
                    {
                        // NOTE: Изменен принцип поиска данных организации. Необходимо отделить вставку RPL и TXTNFT. Устанавливать последних потом
                        //       Изначально считаем, что оба документа используют одни и теже данные (PartnerInfo) по первоначальному источнику(документу)
                        //       Если была найдена запись, значит не стоит принудительно вставлять данные по новой, TXTNFT-ответ будет использовать первоначальные данные            

                        taxTnftPi = new PartnerInfo(edrpou);

                        pInfoList.Add(r, taxTnftPi); // информация по схете
                    }

                    // These fields are overwritten on each pass, including on an entry that
                    // already existed for the card.
                    taxTnftPi.AddValue(PartnerField.OrgName, orgName);
                    taxTnftPi.IPN = ipn;
                    taxTnftPi.CodeNds = nds;
                    // Department and source file name come from the journal row; without a row
                    // (archived cards only) Dept becomes null and FileName an empty string.
                    taxTnftPi.Dept = rows.Length != 0 ? rows[0]["PDEPT"].ToString() : null;
                    taxTnftPi.CardCode = r;

                    taxTnftPi.FileName = rows.Length != 0 ? rows[0]["FILENAME"].ToString() : string.Empty;

                    // Looks for another card's entry that compares equal under PartnerInfo.Equals.
                    // When one is found, its earlier outcome, failed or not, is reused and the
                    // reference-book update is skipped.
                    foreach (var p in pInfoList)
                    {
                        if (p.Key != r && p.Value.Equals(taxTnftPi))
                        {
                            pInfo = p.Value;
                            break;
                        }
                    }

                    piPtr = taxTnftPi;
                }

                // Only partners not matched above go through the reference-book update. Hidden
                // message boxes select the automatic updater; otherwise the context's updater runs
                // in protocol mode. All protocol messages are joined into one text.
                if (pInfo == null)
                {
                    string sMessage = string.Empty;
                    List<PartnerInfo> tList = [piPtr];

                    RefBookUpdater ru;
                    if (hideMsgBoxes)
                    {
                        ru = new RefBookUpdaterAutoProc(ctx);
                    }
                    else
                    {
                        ru = ctx.GetRefBookUpdater();
                        ru.ProtocolMode = true;
                    }

                    ru.DocFlowChecksEnabled = false;
                    ru.PartnersInfo = tList;
                    ru.Update();
                    foreach (var pr in ru.Proto)
                    {
                        sMessage += pr.Message;
                    }

                    // The update protocol is copied into the send protocol only when one was
                    // supplied.
                    if (sendProto != null)
                    {
                        sendProto.AddRange(ru.Proto);
                    }

                    // A failed update skips this card. The error box shows only when no reply
                    // protocol is being built, boxes are not hidden, and the update produced some
                    // text.
                    if (piPtr.IsFailed)
                    {
                        if (!buildRplProto && sMessage.Length > 0 && !hideMsgBoxes)
                        {
                            MsgBox.Show(sMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        continue;
                    }

                    pInfo = piPtr;
                }
                else
                {
                    // A partner matched to an earlier failed entry is skipped as well; its error
                    // is added to the protocol only when a protocol is built and the entry has a
                    // message.
                    if (pInfo.IsFailed)
                    {
                        if (buildRplProto)
                        {
                            if (!string.IsNullOrEmpty(pInfo.ErrorMessage))
                            {
                                sendProto.Add(new RTFDoc.SendMessageProtoItem(r)
                                {
                                    Message = pInfo.ErrorMessage, Failed = true
                                });
                            }
                        }

                        continue;
                    }
                }

                // Without an explicit file name the journal row's file name is used with its
                // directory and extension dropped and ".XML" added, for example "C:\in\ABC.P7S"
                // becomes "ABC.XML".
                if (currFileName == null)
                {
                    if (rows.Length == 0)
                    {
                        continue;
                    }

                    fileName = rows[0]["FILENAME"].ToString();
                    fileName = Path.GetFileNameWithoutExtension(fileName) + ".XML";
                }
                else
                {
                    fileName = currFileName;
                }

                // An existing uncompleted reply is searched for only while the journal is enabled.
                if (!disableJournal)
                {
                    if (imported)
                    {
                        SDoc sType = SignSettHelper.GetSDocTypeByFormCode(dataIw.FormCode);
                        // subSys is overwritten for each imported card, so signing below uses the
                        // subsystem of the last card that reached this point.
                        subSys = NaklFunction.IsExciseForm(dataIw.FormCode) ? SubSystems.MkApp : SubSystems.DocMainArm | SubSystems.DocFlow;
                        if (!signCache.TryGetValue(sType, out var sList))
                        {
                            // A null signer list is stored as an empty array, so the cache also
                            // remembers types that have no signers.
                            sList = ObjHelper.SignSettings.GetSignInfoList(ctx.FirmCode, SignSettHelper.GetFormPartForSDocType(sType)) ?? new SignInfo[0];
                            signCache[sType] = sList;
                        }

                        // The last argument picks the signer position: the last signer when the
                        // previous reason may be reused, otherwise the first. For example, three
                        // configured signers give index 2. With no signers rpl stays null.
                        if (sList != null && sList.Length > 0)
                        {
                            rpl = rtf.GetUncompletedReply(r, OperFileType.NativeDoc, canUsePrevReason ? sList.Length - 1 : 0);
                        }
                    }
                    else
                    {
                        // Non-imported cards look for a stored reply only when the previous reason
                        // may be reused.
                        if (canUsePrevReason)
                        {
                            rpl = rtf.GetUncompletedReply(r, OperFileType.NativeDoc);
                        }
                    }
                }

                if (rpl == null)
                {
                    // When reuse of a previous reason was requested, a card without a stored reply
                    // gets no new reply and is skipped.
                    if (canUsePrevReason)
                    {
                        continue;
                    }

                    int rreCode;
                    OperFileType type;

                    // Imported cards with the journal disabled take the caller's message as is.
                    // Otherwise one of two import templates is chosen by the card's form code, and
                    // both get the same arguments.
                    if (imported)
                    {
                        if (disableJournal)
                        {
                            sysM = sysMessage;
                        }
                        else
                        {
                            if (NaklFunction.IsPNForm(dataIw.FCardData.CHARCODE) || NaklFunction.IsExciseInvoice(dataIw.FCardData.CHARCODE)) // ЗНН ЕН, ЗНСЧ ЕН
                            {
                                sysM = string.Format(
                                    NaklResource.NaklRPLImportCont,
                                    pInfo.EDRPOU,
                                    orgName,
                                    ctx.FirmEDRPOU,
                                    ctx.FirmName,
                                    DateTime.Now.ToShortDateString(),
                                    DateTime.Now.ToShortTimeString(),
                                    dataIw.FCardData.CHARCODE,
                                    dataIw.FDocumentName);
                            }
                            else
                            {
                                sysM = string.Format(
                                    NaklResource.NaklRPLImport,
                                    pInfo.EDRPOU,
                                    orgName,
                                    ctx.FirmEDRPOU,
                                    ctx.FirmName,
                                    DateTime.Now.ToShortDateString(),
                                    DateTime.Now.ToShortTimeString(),
                                    dataIw.FCardData.CHARCODE,
                                    dataIw.FDocumentName);
                            }
                        }
                    }
                    else
                    {
                        string message = string.Empty;
                        // With no caller message the user is asked. A comment is requested when
                        // the document-flow subsystem is on or the IPN is in VALRERELOrgIPN; demo
                        // mode shows a warning, and a Reject asks for confirmation. Cancelling any
                        // of these returns false for the whole batch, so replies already collected
                        // are dropped, though finally still closes the document.
                        if (string.IsNullOrEmpty(sysMessage))
                        {
                            if (ctx.DocFlowSubSysEnabled(ctx.FirmCode, NaklFunction.IsExciseForm(reps.GetFormCodeByCardCode(r))) || RTFDocCrtParam.VALRERELOrgIPN.Contains(ipn))
                            {
                                if (string.IsNullOrEmpty(message))
                                {
                                    message = ctx.QueryComment(dataIw.FDocumentName, DocResource.ReturnCommentCaption, true, edrpou);
                                    if (message == null)
                                    {
                                        return false;
                                    }

                                    // A blank comment is replaced by the resource text so the
                                    // returned template still has a reason.
                                    if (message.Trim() == string.Empty)
                                    {
                                        message = NaklResource.notset;
                                    }
                                }
                            }
                            else if (ctx.DemoMode)
                            {
                                if (MsgBox.Show(NaklResource.WarnReplDemoMode, MessageBoxButtons.OK, MessageBoxIcon.Warning) != DialogResult.OK)
                                {
                                    return false;
                                }
                            }
                            else if (kvtType == NaklKVTType.Reject && MsgBox.Show(ctx.GetWarnMessageRet() + "\r\n" + "Відхилити документ?", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            message = sysMessage;
                        }

                        // The Block template puts the own firm's EDRPOU and name before the
                        // partner's, the reverse of the return templates. A return with a comment
                        // uses the template with a reason, and one without a comment uses the
                        // template without it.
                        if (kvtType == NaklKVTType.Block)
                        {
                            sysM = string.Format(
                                        NaklResource.NaklRPLBlocked,
                                        ctx.FirmEDRPOU,
                                        ctx.FirmName,
                                        pInfo.EDRPOU,
                                        orgName,
                                        DateTime.Now.ToShortDateString(),
                                        DateTime.Now.ToShortTimeString(),
                                        dataIw.FCardData.CHARCODE,
                                        dataIw.FDocumentName,
                                        message);
                        }
                        else if (!string.IsNullOrEmpty(message))
                        {
                            sysM = string.Format(
                                NaklResource.NaklRPLReturned,
                                pInfo.EDRPOU,
                                orgName,
                                ctx.FirmEDRPOU,
                                ctx.FirmName,
                                DateTime.Now.ToShortDateString(),
                                DateTime.Now.ToShortTimeString(),
                                dataIw.FCardData.CHARCODE,
                                dataIw.FDocumentName,
                                message);
                        }
                        else
                        {
                            sysM = string.Format(
                            NaklResource.NaklRplReturedWithoutReason,
                            pInfo.EDRPOU,
                            orgName,
                            ctx.FirmEDRPOU,
                            ctx.FirmName,
                            DateTime.Now.ToShortDateString(),
                            DateTime.Now.ToShortTimeString(),
                            dataIw.FCardData.CHARCODE,
                            dataIw.FDocumentName);
                        }
                    }

                    rreCode = 3; //3 = отрицательный ответ на накладную
                    // Imported replies use the NativeDoc file type and code 0; outgoing-import
                    // replies use VnsOutImp and code 3, set above.
                    type = imported ? OperFileType.NativeDoc : OperFileType.VnsOutImp;
                    if (imported)
                    {
                        rreCode = 0;
                    }

                    // Upper-casing makes the dictionary key, the old-signed-KVT cleanup and the
                    // reply body use one form of the name, including a name given by the caller:
                    // "abc.xml" becomes "ABC.XML".
                    fileName = fileName.ToUpper();

                    nakl.DeleteOldSignedKvt(fileName);
                    EDILikeRpl body = new();
                    body.RplMessage = sysM;
                    body.FileName = fileName;

                    // Reject sets status "A" for imported cards and "R" otherwise, and Block sets
                    // "REVOKED"; any other reply kind leaves Status unset.
                    if (kvtType == NaklKVTType.Reject)
                    {
                        body.Status = imported ? "A" : "R";
                    }
                    else if (kvtType == NaklKVTType.Block)
                    {
                        body.Status = "REVOKED";
                    }

                    rpl = new RTFDoc.UncompletedReply()
                    {
                        CardCode = r,
                        Body = body.ToArray(),
                        SignNum = rreCode,
                        FileName = fileName,
                        FileType = type
                    };
                }

                // The indexer replaces an entry, so a later card that resolves to the same file
                // name replaces the earlier card's reply.
                rdic[fileName] = rpl;

                // Only the first card that reaches this point sets docCode; later cards leave it
                // unchanged.
                if (docCode == -1)
                {
                    docCode = r;
                }

                // EDRPOU and department are set on reused replies as well as new ones; a missing
                // department becomes an empty string for the address-book lookup.
                rpl.EDRPOU = pInfo.EDRPOU;
                rpl.SNDDEPT = pInfo.Dept ?? string.Empty;
            }
            finally
            {
                // finally also runs on continue and return, so a document opened in this pass is
                // closed and disposed on every path, while the caller's reused document stays
                // open.
                if (!reUseDocData)
                {
                    if (dataIw != null)
                    {
                        ObjHelper.GetReps.CloseDocument(dataIw.FCardCode);
                        dataIw.Dispose();
                        dataIw = null;
                    }
                }
            }
        }

        // No card produced a reply, so nothing is signed or sent.
        if (rdic.Count == 0)
        {
            return false;
        }

        bool stt = false;
        StringBuilder sbSignRes = new StringBuilder();

        List<DoneSignInfo> doneSignList = null;
        // Only imported replies with the journal on are signed. Begin and End of the crypto
        // transaction are paired through try/finally. SignReplies runs only when ready-for-crypt
        // blocks are not collected and there is no isolated message; a false result marks the
        // batch as failed.
        if (imported && !disableJournal)
        {
            try
            {
                ctx.BeginCryptoTrans();
                Signer sgn = new Signer(ctx, ZFormPartSubSys.NotSet, sbSignRes);
                sgn.ForResponse = true;
                sgn.CryptTrans = cryptTrans;
                if (!ctx.CollectReadyForCryptBlocks && isolatedMessage == null)
                {
                    if (!sgn.SignReplies(rdic.Values, subSys))
                    {
                        stt = true;
                    }
                }

                // The done-sign list is read even when SignReplies was not called.
                doneSignList = sgn.DoneSignList;

            }
            finally
            {
                ctx.EndCryptoTrans();
            }

            // Signing errors go into the protocol under card code 0 when a protocol is built;
            // otherwise an error box is shown unless boxes are hidden.
            if (sbSignRes.Length > 0)
            {
                if (buildRplProto)
                {
                    sendProto.Add(new RTFDoc.SendMessageProtoItem(0) { Message = sbSignRes.ToString(), Failed = true });
                }
                else
                {
                    if (!hideMsgBoxes)
                    {
                        MsgBox.Show(sbSignRes.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            // Each done-sign entry is journaled against every reply's card, so two replies and two
            // signatures give four journal rows.
            foreach (KeyValuePair<string, RTFDoc.UncompletedReply> o in rdic)
            {
                if (doneSignList != null)
                {
                    foreach (DoneSignInfo di in doneSignList)
                    {
                        DocSendStt sndSTT = RTFDoc.RDUtils.GetRplSendSttForSignState(di.SignState);

                        string signerName = di.SignerName;
                        reps.AddCardJournalOperWithTextFile(o.Value.CardCode, o.Value.FileName, sndSTT, ZvitSharedResource.RplSignedBy + signerName, null, null, ctx.UserLogin);
                    }
                }

                // A known send status on the reply is stored as the card's KVT status; a signing
                // failure then also marks every card as ProccessError.
                if (o.Value.SendStt != DocSendStt.Unknown)
                {
                    reps.SaveDocKvtStt(o.Value.CardCode, o.Value.SendStt);
                }

                if (stt)
                {
                    reps.SaveDocSTT(o.Value.CardCode, (int)DocSendStt.ProccessError);
                }
            }
        }


        // Signed replies are saved before the failure check, so they are kept even when signing
        // failed; archived cards are never saved.
        if (!archivedDoc)
        {
            SignHelper.SaveSignedReplies(rdic.Values);
        }

        if (stt)
        {
            return false;
        }

        // Each reply body becomes a MIVENO_KVT item serialised into a block, and its recipient
        // gets a new upper-case GUID file name with the .NAKLKVT extension.
        foreach (KeyValuePair<string, RTFDoc.UncompletedReply> o in rdic)
        {
            bool sbgEmpty = true;
            SendBlockRecipient rcv = null;

            EDIMessage.MsgItem mi = new EDIMessage.MsgItem(EDIMessage.MsgItemType.MIVENO_KVT);
            var esBlock = new EDIMessage(mi);

            mi.Body = o.Value.Body;

            byte[] bl = esBlock.ToBlock();

            // The partner's address-book entry for the EDRPOU and department is looked up first,
            // and its first row's CODE becomes the recipient; with no row the recipient is
            // addressed by EDRPOU alone. Either way rcv is set before the lines below.
            MailAddrBookDS.ADDRBOOKDataTable z = izm.GetAddrListByType(MailAddrType.Partner, ctx.FirmCode, o.Value.EDRPOU, true, o.Value.SNDDEPT);
            if (z.Count > 0)
            {
                rcv = new SendBlockRecipient(o.Value.FileName, bl, Convert.ToInt64(z[0].CODE), Guid.NewGuid().ToString("N").ToUpper() + ".NAKLKVT", (int)MsgCode.NaklKvt)
                {
                    CardCode = o.Value.CardCode
                };
                recs.Add(rcv);
                sbgEmpty = false;
            }

            if (sbgEmpty)
            {
                rcv = new SendBlockRecipient(o.Value.FileName, bl, o.Value.EDRPOU, Guid.NewGuid().ToString("N").ToUpper() + ".NAKLKVT", (int)MsgCode.NaklKvt)
                {
                    CardCode = o.Value.CardCode
                };
                recs.Add(rcv);
            }

            rcv.SendStt = imported ? DocSendStt.PrtTomnRpl : DocSendStt.TmnRpl;
            rcv.Dept = o.Value.SNDDEPT;
            rcv.PortalCode = reps.GetPortalCode(o.Value.CardCode);
        }

        // The second argument is true only in General interop mode.
        MailHeader rh = new Mail.MailHeader(false, cfg.InteropMode == PrgInteropMode.General);

        rh.HdrKvtDocType = Mail.MailHeader.KvtDocType.NaklKvt;
        rh.Add(Mail.MailHeader.HeaderKeys.SynchMode, "WIN");

        // si.ID_AUTOTARGET_65 В теле KVT всегда устанавливаем информацию
        MailHeader docOrg = izm.ParseDocOperHdr(docCode, DocSendStt.TmnSnd);
        if (docOrg != null)
        {
            // Берем значения шаблона из того письма к которому был совершен ответ.
            string templateName = docOrg.GetValue(MailHeader.HeaderKeys.TemplateName);

            if (!string.IsNullOrEmpty(templateName))
            {
                rh.Add(MailHeader.HeaderKeys.TemplateName, templateName);
            }
        }

        // Определяем как будем записывать признак отправки KVT в RCARDS.SENDSTT
        DocSendStt kvtSttCode = DocSendStt.Unknown;

        // Block replies are addressed to the own firm's EDRPOU, and its department when set, and
        // record SndKvt; other replies record PrtTomnRpl or TmnRpl.
        if (kvtType == NaklKVTType.Block)
        {
            kvtSttCode = DocSendStt.SndKvt;
            rh.Add(Mail.MailHeader.HeaderKeys.EdrpouTo, ctx.FirmEDRPOU);
            if (!string.IsNullOrEmpty(ctx.FirmDept))
            {
                rh.Add(Mail.MailHeader.HeaderKeys.DepartTo, ctx.FirmDept);
            }
        }
        else
        {
            kvtSttCode = imported ? DocSendStt.PrtTomnRpl : DocSendStt.TmnRpl;
        }

        // In isolated processing nothing is sent. One response is added, carrying the first
        // recipient's block, the header, docs[0] and the continuation data needed to finish
        // sending later, and the method returns true.
        if (isolatedMessage != null)
        {
            ContinuationProps cp = new ContinuationProps();
            cp.BuildRplProto = buildRplProto;
            cp.DisableJournal = disableJournal;
            cp.IsAutoRpl = isAutoRpl;
            cp.MsgWay = ExchangeMsgWay.Local;
            cp.Header = rh;
            cp.Block = recs[0].Block;
            cp.SendStt = kvtSttCode;
            cp.Imported = imported;
            cp.ReceiverEdrpou = recs[0].EDRPOU ?? string.Empty;
            cp.FileName = recs[0].FileName;
            cp.SysMessage = sysMessage;
            cp.Duplicate = duplicate;
            cp.Type = ContinualtionType.SendNaklSpecOpRpl;
            isolatedMessage.AddResponse(
                                 new IsolatedProcessing.Response()
                                 {
                                     BlockRecipient = recs[0],
                                     ReceiverType = RcvMethod.Recipient,
                                     Header = rh,
                                     CardCode = docs[0],
                                     ContinuationProps = cp
                                 });
            return true;
        }

        Mailer mlr = new Mailer(ctx);

        var params2 = new SendParams(recs, MailAddrType.Partner);
        params2.SoEnabled = true;
        params2.IsSOAnsw = true;
        params2.IsFinalAnsw = true;
        params2.AddHdr = rh;
        params2.HideMsgBoxes = hideMsgBoxes;
        params2.SendOkDetailedList = true;

        // проверяем результаты отправки
        foreach (KeyValuePair<string, Mailer.SendResult> ms in mlr.SendBlock(params2))
        {
            if (ms.Value != Mailer.SendResult.SendNoCiferCert)
            {
                RTFDoc.UncompletedReply rplObj = rdic[ms.Key];

                // When no recipient matches the key, a default recipient supplies the message way
                // and error message.
                Mailer.SendBlockRecipient recipient = new Mailer.SendBlockRecipient();
                foreach (Mailer.SendBlockRecipient sbr in recs)
                {
                    if (sbr.FileName == ms.Key)
                    {
                        recipient = sbr;
                        break;
                    }
                }

                ExchangeMsgWay msgWay = recipient.MsgWay;

                // When ready-for-crypt blocks are collected, the block prepared by Mailer is found
                // by file name and its continuation props are filled so sending can finish later;
                // a missing block throws. Block here is the raw reply body, not the EDI block.
                if (ctx.CollectReadyForCryptBlocks)
                {
                    ReadyForCryptDoc readyDoc = ctx.ReadyForCryptDocs.FindByFileName(rplObj.FileName, MailAddrType.Partner);
                    if (readyDoc == null)
                    {
                        throw new Exception("Cannot find ready for crypt block");
                    }

                    readyDoc.ContinuationProps.BuildRplProto = buildRplProto;
                    readyDoc.ContinuationProps.DisableJournal = disableJournal;
                    readyDoc.ContinuationProps.IsAutoRpl = isAutoRpl;
                    readyDoc.ContinuationProps.MsgWay = msgWay;
                    readyDoc.CardCode = rplObj.CardCode;

                    readyDoc.ContinuationProps.Header = rh;
                    readyDoc.ContinuationProps.Block = rplObj.Body;
                    readyDoc.ContinuationProps.SendStt = kvtSttCode;
                    readyDoc.ContinuationProps.Imported = imported;
                    readyDoc.ContinuationProps.ReceiverEdrpou = rplObj.EDRPOU;
                    readyDoc.ContinuationProps.ReceiverDept = rplObj.SNDDEPT;
                    readyDoc.ContinuationProps.FileName = rplObj.FileName;
                    readyDoc.ContinuationProps.ErrorMessage = recipient.ErrorMessage;
                    readyDoc.ContinuationProps.SysMessage = sysMessage;
                    readyDoc.ContinuationProps.Duplicate = duplicate;
                    readyDoc.ContinuationProps.Type = ContinualtionType.SendNaklSpecOpRpl;
                }
                else if (!archivedDoc)
                {
                    ProcessSendPartnerAcrossSDOResult(ctx, sendProto, ms.Value, buildRplProto, disableJournal, isAutoRpl, msgWay, rplObj.CardCode, rh, rplObj.Body, kvtSttCode, imported, rplObj.EDRPOU, rplObj.SNDDEPT, rplObj.FileName, recipient.ErrorMessage, sysMessage, prt, duplicate);
                }
            }
        }

        // Once sending was attempted, true is returned whatever the individual send results were.
        return true;
    }
}
