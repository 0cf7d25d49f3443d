/*
 * Builds, signs and mails replies that accept, return or revoke a list of card documents, then
 * records the outcome in the card journal and document statuses. SendRTFRpl drives a fixed order:
 * license check, then inside one crypto transaction GetReplies (which uses FormReply per
 * document), SignReplies and PrepareRepliesToSend; after the transaction ends it runs
 * CreateMailHeader, SendReplies and SaveSendResults. GetReplies reads each document's request
 * entry from the journal to learn the partner, the request's CRTDATE and the route sides, and
 * produces one UncompletedReply per document it can answer. PrepareRepliesToSend splits the
 * replies into single-sided and multi-sided recipient lists. SaveSendResults hands each result
 * either to SaveSentReadyForCrypt, which only stores continuation blocks in collect mode, or to
 * SaveSent, which ends in ProcessSendPartnerResult writing journal entries and statuses. The
 * pInfoD dictionary lives as long as the instance and is shared by all calls made on it.
 */
using MELVILIA.Config;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitInterface.Mail;
using ZvitInterface.RTFDoc;
using ZvitInterface.Utl;
using ZvitShared.EDI;
using ZvitShared.GUIDispatchers;
using ZvitShared.Helpers;
using ZvitShared.MessageParsing;
using ZvitShared.Resource;
using RTFDoc = ZvitInterface.RTFDoc;

namespace ZvitShared.Mechanics
{
    public class RtfRpl
    {
        private const string className = "RtfRpl.";
        private readonly Ctx _Ctx;
        /// <summary>
        /// Maps card code to the partner read for it in GetReplies; nothing in this class removes
        /// entries, so a partner already seen for another document, in this call or an earlier one
        /// on the same instance, skips the reference-book update.
        /// </summary>
        private Dictionary<Int64, PartnerInfo> pInfoD = new Dictionary<Int64, PartnerInfo>();

        public RtfRpl(Ctx ctx)
        {
            _Ctx = ctx;
        }

        /// <summary>
        /// Convenience overload: a protocol is built exactly when proto is non-null, message boxes
        /// stay enabled and the per-document results are discarded.
        /// </summary>
        public Boolean SendRTFRpl(List<Int64> documents, DocSendStt sendStt, String sysMessage, RTFDoc.SendProto proto, Guid? cryptTrans, Boolean stopAfterApprove)
        {
            Dictionary<Int64, Mailer.SendResult> sendResults;
            // Casting to Object compares references, so any overloaded == operator on SendProto is
            // bypassed; the same pattern recurs below.
            return this.SendRTFRpl(documents, sendStt, sysMessage, (Object)proto != null, proto, out sendResults, false, cryptTrans: cryptTrans, stopAfterApprove: stopAfterApprove);
        }

        /// <summary>
        /// Returns false on an empty list, a failed license check, no formable replies or an
        /// aborted signing; otherwise it returns SaveSendResults' flag, which is true only if at
        /// least one reply was processed as sent outside collect mode. sendResults is always
        /// non-null on return.
        /// </summary>
        public Boolean SendRTFRpl(List<Int64> documents, DocSendStt sendStt, String sysMessage, Boolean buildRplProto, RTFDoc.SendProto proto, out Dictionary<Int64, Mailer.SendResult> sendResults, Boolean hideMsgBoxes = false, Boolean canUsePrevReason = false, Boolean documentForSpecOP = false, Boolean isBackground = false, Guid? cryptTrans = null, Boolean stopAfterApprove = false)
        {
            sendResults = new Dictionary<Int64, Mailer.SendResult>();
            if (documents.Count == 0)
                return false;
            if (!this.CheckLicense(hideMsgBoxes))
                return false;
            Boolean isEdiDoc;
            List<RTFDoc.UncompletedReply> replies;
            Int32 repliesToSend;
            Boolean needAbortSend = false;
            Mailer.SendBlockRecipientList repliesSinglesided, repliesMultisided;

            // The ready-for-crypt state is treated from here on exactly like a return, so message
            // texts, header subject and journal handling all follow the Signed_GotOriginal
            // branches.
            if (sendStt == DocSendStt.Signed_Ready_For_Crypt)
                sendStt = DocSendStt.Signed_GotOriginal;
            // Reading, signing and packing share one crypto transaction; the finally block closes
            // it on the early return below and on exceptions, while the mailing itself happens
            // after it is closed.
            _Ctx.BeginCryptoTrans();
            try
            {
                List<PartnerInfo> pInfoL = new List<PartnerInfo>();
                replies = this.GetReplies(sendStt, documents, pInfoL, buildRplProto ? proto : null, sysMessage, hideMsgBoxes, canUsePrevReason, out isEdiDoc);
                if (replies == null || replies.Count == 0)
                    return false;
                Boolean needSendHref;
                needAbortSend = this.SignReplies(sendStt, replies, documents, isBackground, hideMsgBoxes, proto, cryptTrans, stopAfterApprove, out needSendHref);
                if (needSendHref)
                    sendResults.Add(documents[0], Mailer.SendResult.NeedSendHref);
                // The returned count is the number of replies flagged with HasReplyError, which
                // are reported and left out of both recipient lists.
                repliesToSend = this.PrepareRepliesToSend(sendStt, replies, isEdiDoc, proto, out repliesSinglesided, out repliesMultisided);
            }
            finally
            {
                _Ctx.EndCryptoTrans();
            }
            // Aborting happens only after the transaction is closed; SignReplies has already
            // stored whatever signatures and statuses it produced.
            if (needAbortSend)
                return false;
            Mailer.SendBlockResultList sendResult = null;
            MailHeader mailHeader = this.CreateMailHeader(sendStt);
            // Mail is sent only when at least one reply is free of errors; with 3 replies and 3
            // errors the counts match, nothing is mailed and sendResult stays null.
            if (repliesToSend != (replies?.Count ?? 0))
                sendResult = this.SendReplies(mailHeader, repliesSinglesided, repliesMultisided, hideMsgBoxes);
            return this.SaveSendResults(sendStt, mailHeader, replies, repliesMultisided, sendResult, buildRplProto ? proto : null, out sendResults);
        }

        /// <summary>
        /// Maps one mailer result to journal and status changes for a card. SendErrOldVersion wipes
        /// the old signed receipt, all reply-sign journal operations and the receipt status;
        /// SendNo, SendNoCiferCert and SendErr only add a failed protocol line. Every other result
        /// value falls through to the success path and returns true.
        /// </summary>
        public Boolean ProcessSendPartnerResult(RTFDoc.SendProto sendProto, Mailer.SendResult res, Int64 cardCode, Byte[] kvtData, String fileName, DocSendStt sendStt, String edrpou, String dept, String clientIp, String customError)
        {
            if (res == Mailer.SendResult.SendErrOldVersion)
            {
                var getNakl = ObjHelper.GetNakl;
                getNakl.DeleteOldSignedKvt(fileName);
                IReps getReps = ObjHelper.GetReps;
                getReps.DeleteFromCardJournalAllRplSignOpers(cardCode);
                getReps.SaveDocKvtStt(cardCode, new Nullable<DocSendStt>());
                return false;
            }
            if (res == Mailer.SendResult.SendNo || res == Mailer.SendResult.SendNoCiferCert)
            {
                // For SendNo and SendNoCiferCert a line is added only when a custom error text was
                // passed; otherwise the failure is silent here.
                if (!String.IsNullOrEmpty(customError) && (Object)sendProto != null)
                    sendProto.Add(new RTFDoc.SendMessageProtoItem(cardCode) { Message = customError, Failed = true });
                return false;
            }
            if (res == Mailer.SendResult.SendErr)
            {
                if ((Object)sendProto != null)
                    sendProto.Add(new RTFDoc.SendMessageProtoItem(cardCode) { Message = RTFDocRes.RTFRplResErr, Failed = true });
                return false;
            }
            // From here on the result counts as delivered; only the two direct results and the
            // mail result get a protocol line, other success values are recorded without one.
            IReps getReps1 = ObjHelper.GetReps;
            if ((Object)sendProto != null)
            {
                if (res == Mailer.SendResult.SendOKSODirect || res == Mailer.SendResult.SendOKSOInDir)
                    sendProto.Add(new RTFDoc.SendMessageProtoItem(cardCode) { Message = RTFDocRes.RTFRplResOKDirect });
                else if (res == Mailer.SendResult.SendOKMail)
                    sendProto.Add(new RTFDoc.SendMessageProtoItem(cardCode) { Message = RTFDocRes.RTFRplResOKMail });
            }
            // The journal entry stores kvtData, which callers build as mail header plus reply
            // body, as an outgoing signed reply with sign number 2; clientIp may be null.
            Int64 jId = getReps1.AddCardJournalOperWithSendStt(new Int64?(cardCode), fileName, OperFileType.SignedRpl, sendStt, null, kvtData, new Int32?(), new Int32?(2), edrpou, null, _Ctx.UserLogin, ExchangeMsgWay.Outgoing, null, new DateTime?(), clientIp);
            if (!String.IsNullOrEmpty(dept))
                ObjHelper.GetReps.UpdateCardJrnOperPartnerData(jId, dept, edrpou);
            // The route is marked ended for acceptance and both return states, but not for
            // revocation.
            switch (sendStt)
            {
                case DocSendStt.Signed_Ready_For_Crypt:
                case DocSendStt.Signed_GotOriginal:
                case DocSendStt.Signed_DOC:
                    getReps1.DFSetRouteEnded(cardCode);
                    break;
            }
            // Only the return states clear the next planned send state.
            if (sendStt == DocSendStt.Signed_Ready_For_Crypt || sendStt == DocSendStt.Signed_GotOriginal)
                ObjHelper.GetRTFs.SaveNextSendStt(cardCode, new Nullable<DocSendStt>());
            // The document status takes the send state itself while the receipt status always
            // becomes Signed_Sent.
            getReps1.SaveDocSTT(cardCode, (Int32)sendStt);
            getReps1.SaveDocKvtStt(cardCode, new Nullable<DocSendStt>(DocSendStt.Signed_Sent));
            // Clearing the stored uncompleted reply makes the next FormReply build a fresh reply
            // instead of reusing this one.
            ObjHelper.GetRTFs.ClearUncompletedReplies(cardCode);
            return true;
        }

        /// <summary>
        /// The key check is skipped entirely in demo mode and in collect mode; otherwise only a
        /// registered key passes, and the warning text depends on whether the result was NotOnInfo.
        /// </summary>
        private Boolean CheckLicense(Boolean hideMsgBoxes)
        {
            if (!_Ctx.DemoMode && !_Ctx.CollectReadyForCryptBlocks)
            {
                IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
                KeyChkResult result = protect.CanProcess(_Ctx.FirmCode, Client.ResourceLifeTimeManager.IsNetRealization);
                if (result != KeyChkResult.KeyRegistered)
                {
                    if (!hideMsgBoxes)
                    {
                        String Validation;
                        if (result == KeyChkResult.NotOnInfo)
                            Validation = ZvitSharedResource.CmplInvalid;
                        else
                            Validation = _Ctx.GetWarnMessage();
                        MsgBox.Show(Validation, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Forms one reply per document that has at least one journal row; documents with an empty
        /// journal are skipped without any message. pInfoList collects partners within this call so
        /// FormReply can drop later documents of a partner that already failed. isEdiDoc is
        /// overwritten per document and ends up reflecting the last document whose journal has an
        /// operation type 14 row.
        /// </summary>
        public List<UncompletedReply> GetReplies(DocSendStt sendStt, List<long> documents, List<PartnerInfo> pInfoList, RTFDoc.SendProto proto, String sysMessage, Boolean hideMsgBoxes, Boolean canUsePrevReason, out Boolean isEdiDoc)
        {
            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            IGlobalConfig globalConfig = ObjHelper.GetGlobalConfig;
            List<UncompletedReply> uSendL = new List<UncompletedReply>();
            // docSignDate is reset for every document. A document whose request has no parsable
            // CRTDATE therefore gets MinValue.
            DateTime docSignDate = DateTime.MinValue;
            isEdiDoc = false;
            foreach (Int64 uId in documents)
            {
                docSignDate = DateTime.MinValue;
                List<DocRouteSide> routeSides = null;
                Boolean multisided = false;
                PartnerInfo pInfo;
                ZvitData.DocJournalDS.CARDJOURNALOPERDataTable cjnl = reps.GetMinCardJournal(uId);
                if (cjnl.Count > 0)
                {
                    // First throws if the document data read returns no entry for this card.
                    RTFDoc.PrimaryDocInfo docData = ((IEnumerable<RTFDoc.PrimaryDocInfo>)ObjHelper.GetRTFs.ReadRTFDocData(new List<Int64>() { uId }, _Ctx.IdUser)).First<RTFDoc.PrimaryDocInfo>();
                    // Only the first row with operation type 14 is used as the request.
                    DataRow[] possibleRequest = cjnl.Select($"OPERTYPE = {14}");
                    pInfo = docData.GetPartnerInfo();
                    if (possibleRequest.Length > 0)
                    {
                        Int64 reqCode = (Int64)possibleRequest[0]["CODE"];
                        // reqData may come back null, which is checked before parsing; the second
                        // argument depends on the global interop mode.
                        Byte[] reqData = ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(reps.GetCardJournalData(reqCode), globalConfig.InteropMode == PrgInteropMode.OneC_Dtl, out ZvitInterface.MessageParsingData.OpInfo opInfo);
                        String partnerEdrpou = possibleRequest[0]["PEDRPOU"].ToString();
                        // An empty partner EDRPOU in the request keeps the one from the document
                        // data, but the department is always overwritten, with an empty string
                        // when the column is null.
                        if (!String.IsNullOrEmpty(partnerEdrpou))
                            pInfo.EDRPOU = partnerEdrpou;
                        pInfo.Dept = possibleRequest[0]["PDEPT"].ToString();

                        // The flag is set when FILETYPE is non-null and equals 8;
                        // PrepareRepliesToSend repeats the same test per reply to decide on e-mail
                        // encryption.
                        isEdiDoc = !possibleRequest[0].IsNull("FILETYPE") && Convert.ToInt32(possibleRequest[0]["FILETYPE"]) == 8;

                        try
                        {
                            if (reqData != null)
                            {
                                using (MemoryStream ms = new MemoryStream(reqData))
                                {
                                    using (XmlReader doc = XmlUtils.CreateReader(ms))
                                    {
                                        doc.MoveToContent();
                                        doc.ReadToFollowing("CARD");
                                        // If CARD or FIELDS is missing, ReadToFollowing leaves the
                                        // reader at the end with NodeType None, so the date scan
                                        // is skipped.
                                        doc.ReadToFollowing("FIELDS");

                                        if (doc.NodeType != XmlNodeType.None)
                                        {
                                            // The subtree limits the scan to the FIELDS element;
                                            // the first element named CRTDATE in any letter case
                                            // is parsed as dd.MM.yyyy, and a failed parse leaves
                                            // MinValue.
                                            using (XmlReader reader = doc.ReadSubtree())
                                            {
                                                while (reader.Read())
                                                {
                                                    if (reader.NodeType == XmlNodeType.Element && reader.Name.ToUpper() == "CRTDATE")
                                                    {
                                                        DateTime.TryParseExact(reader.ReadString(), "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out docSignDate);
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        // After the subtree reader is disposed the outer reader
                                        // continues past FIELDS, and route sides are read from the
                                        // next DOCUMENT element, if any.
                                        if (doc.ReadToFollowing("DOCUMENT"))
                                            routeSides = DocRouteSide.GetRouteSides(doc);
                                    }
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            // A parsing failure is only logged with at most the first 50 bytes of
                            // the request decoded as code page 1251; the document still gets a
                            // reply with whatever date and sides were read.
                            Logger.LogException("RtfRpl.SendRTFRpl", exception, Encoding.GetEncoding(1251).GetString(reqData, 0, Math.Min(reqData != null ? reqData.Length : 0, 50)));
                        }
                    }
                    RTFDoc.ZRTFTemplateImplData templ = (RTFDoc.ZRTFTemplateImplData)ObjHelper.GetReps.OpenDocumentForProp(uId).FTmpl;
                    Boolean hasMultiSides = templ?.GetRTFTemplate(_Ctx.IdUser)?.HasMultiSides ?? false;
                    // A route is handled as multi-sided only when the request lists more than one
                    // side and the document's template allows multiple sides; a missing template
                    // counts as not allowed.
                    multisided = routeSides != null && routeSides.Count > 1 && hasMultiSides;
                    Boolean haveToPassForward = false;
                    Int32 currentPosition = -1;
                    if (multisided)
                    {
                        // A stored position of -1 or less means none is known, so the current
                        // sides are chosen by the own firm's EDRPOU and department instead; either
                        // call may set haveToPassForward.
                        currentPosition = ObjHelper.GetRTFs.GetCurrentPosition(uId);
                        if (currentPosition > -1)
                            routeSides = DocRouteSide.GetCurrentDocRoutSides(routeSides, sendStt == DocSendStt.Signed_DOC, currentPosition, ref haveToPassForward);
                        else
                            routeSides = DocRouteSide.GetCurrentDocRoutSides(routeSides, sendStt == DocSendStt.Signed_DOC, _Ctx.FirmEDRPOU, _Ctx.FirmDept ?? String.Empty, ref haveToPassForward);
                    }
                    // FormReply may return null, but the partner bookkeeping below still runs for
                    // that document.
                    UncompletedReply reply = this.FormReply(sendStt, docData, pInfo, cjnl[0].FILENAME, pInfoList, proto, sysMessage, hideMsgBoxes, canUsePrevReason, docSignDate, multisided, routeSides);
                    PartnerInfo mainSender = null;
                    if (!pInfoD.TryGetValue(uId, out var pInfoSaved))
                        pInfoD.Add(uId, pInfo);
                    // Looks for another card already mapped to an equal partner; when found, the
                    // reference-book update below is skipped, so each partner is updated once per
                    // instance.
                    foreach (var kvp in pInfoD)
                    {
                        if (kvp.Key != uId && kvp.Value.Equals(pInfo))
                        {
                            mainSender = kvp.Value;
                            break;
                        }
                    }
                    if (mainSender == null)
                    {
                        List<PartnerInfo> pInfoLUpdate = new List<PartnerInfo>() { pInfo };
                        // Extra partners are added only for routes with more than one side, one
                        // for each side whose EDRPOU or department differs from the main partner;
                        // the side name fills both short and full name.
                        if (routeSides?.Count > 1)
                            foreach (var side in routeSides)
                                if (side.SideEDRPOU != pInfo.EDRPOU || side.SideDept != pInfo.Dept)
                                {
                                    PartnerInfo sidePInfo = new PartnerInfo();
                                    sidePInfo.EDRPOU = side.SideEDRPOU;
                                    sidePInfo.Dept = side.SideDept;
                                    sidePInfo[PartnerField.ShortName] = sidePInfo[PartnerField.FullName] = side.SideName;
                                    pInfoLUpdate.Add(sidePInfo);
                                }

                        RefBookUpdater refUpdater;
                        // Background calls use the automatic updater, and protocol mode follows
                        // hideMsgBoxes; existence and document-flow checks are turned off so the
                        // update only refreshes data.
                        if (hideMsgBoxes)
                            refUpdater = new RefBookUpdaterAutoProc(_Ctx);
                        else
                            refUpdater = _Ctx.GetRefBookUpdater();
                        refUpdater.ProtocolMode = hideMsgBoxes;
                        refUpdater.CheckPartnerExists = false;
                        refUpdater.PartnersInfo = pInfoLUpdate;
                        refUpdater.DocFlowChecksEnabled = false;
                        refUpdater.Update();
                        // In collect mode the updater's protocol is copied into proto, when proto
                        // is given.
                        if (_Ctx.CollectReadyForCryptBlocks && (Object)proto != null)
                        {
                            foreach (RTFDoc.SendMessageProtoItem proto2 in refUpdater.Proto)
                                proto.Add(proto2);
                        }

                        mainSender = pInfo;
                    }

                    if (reply != null)
                    {
                        // For multi-sided replies the selected sides and position are kept;
                        // pass-forward replies also copy code, GUID and owner EDRPOU, which
                        // PrepareRepliesToSend puts on the forwarding recipient.
                        if (multisided)
                        {
                            reply.Multisided = true;
                            reply.Sides = routeSides;
                            reply.CurrentPositionInRoute = currentPosition;

                            if (haveToPassForward)
                            {
                                reply.HaveToPassForward = true;
                                reply.Charcode = docData.CharCode;
                                reply.GUID = docData.GUID;
                                reply.OwnerEdrpou = docData.OWNEREDRPOU;
                            }
                        }
                        else
                        {
                            // Single-sided replies get exactly one side built from the reply's own
                            // partner, which PrepareRepliesToSend reads as Sides[0].
                            reply.Sides = new List<DocRouteSide>();
                            reply.Sides.Add(new DocRouteSide() { SideEDRPOU = reply.EDRPOU, SideDept = reply.SNDDEPT });
                        }
                        uSendL.Add(reply);
                    }
                }
            }
            return uSendL;
        }

        /// <summary>
        /// Builds or reuses the reply for one document and returns null when it must not be sent.
        /// pInfoList works as a per-call cache compared by Equals: an equal partner that already
        /// failed drops this document with that partner's stored error, and a new partner is
        /// appended.
        /// </summary>
        private UncompletedReply FormReply(DocSendStt sendStt, RTFDoc.PrimaryDocInfo docData, PartnerInfo pInfo, String fileName, List<PartnerInfo> pInfoList, RTFDoc.SendProto proto, String sysMessage, Boolean hideMsgBoxes, Boolean canUsePrevReason, DateTime createDate, Boolean multisided, List<DocRouteSide> sides = null)
        {
            UncompletedReply uSend = null;
            String rplMessage = String.Empty;
            Int32 pIndex = pInfoList.IndexOf(pInfo);
            if (pIndex >= 0)
            {
                PartnerInfo cachedPartner = pInfoList[pIndex];
                if (cachedPartner.IsFailedAnyReason)
                {
                    if ((Object)proto != null && !String.IsNullOrEmpty(cachedPartner.ErrorMessage))
                        proto.Add(new RTFDoc.SendMessageProtoItem(docData.Code) { Message = cachedPartner.ErrorMessage, Failed = true });
                    return null;
                }
            }
            else
                pInfoList.Add(pInfo);
            pInfo.FileName = fileName;
            SDoc sDoc = (SDoc)docData.SDoc;
            // A failed partner existence check drops the reply for acceptance and return, but a
            // revocation continues without it.
            if (!RTFDocMailFilterHelper.CheckPartnerExist(_Ctx, docData, pInfo, proto, true, null, hideMsgBoxes, sides) && sendStt != DocSendStt.Signed_CancelingReply)
                return null;

            String docId = docData.DocId;
            ZFormPartSubSys signFormPart = SignSettHelper.GetFormPartForSDocType(sDoc);
            String outId = docData.OutId;
            SignInfo[] signInfo = null;
            // Acceptance needs an outbox signer queue; an interactive user may open the signer
            // settings, after which the list is re-read from the sign settings, and if it is still
            // empty no reply is formed.
            if (sendStt == DocSendStt.Signed_DOC)
            {
                signInfo = ObjHelper.GetReps.GetDocSignInfoQueue(docData.Code, _Ctx.FirmCode, RTFDocumentSignersSide.Outbox);
                if (!hideMsgBoxes && (signInfo == null || signInfo.Length == 0))
                {
                    if (MsgBox.Show(ZvitSharedResource.QueryEditSignCmpl, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
                    {
                        _Ctx.ShowFirmParams(FirmParamsPage.SIGNERS);
                        signInfo = ObjHelper.SignSettings.GetSignInfoList(_Ctx.FirmCode, signFormPart);
                    }
                }
                if (signInfo == null || signInfo.Length == 0)
                    return null;
            }
            // A stored uncompleted reply is reused always for acceptance and for a return only
            // when canUsePrevReason is set; revocations are always built anew.
            if (sendStt == DocSendStt.Signed_DOC || sendStt == DocSendStt.Signed_GotOriginal && canUsePrevReason)
                uSend = ObjHelper.GetRTFs.GetUncompletedReply(docData.Code, sendStt == DocSendStt.Signed_DOC ? OperFileType.RplSign : OperFileType.RplCanc, null);
            if (uSend == null)
            {
                if (sendStt == DocSendStt.Signed_DOC)
                {
                    rplMessage = multisided ? RTFDocRes.RTFDocAcceptedMutliSided : RTFDocRes.RTFDocAccepted;
                }
                else if (sendStt == DocSendStt.Signed_GotOriginal)
                {
                    rplMessage = (multisided ? RTFDocRes.RTFDocReturnedMultiSided : RTFDocRes.RTFDocReturned) + (_Ctx.DocFlowSubSysEnabled(_Ctx.FirmCode) ? "\r\nПРИЧИНА ВІДМОВИ:\r\n " + sysMessage : "\r\nПРИЧИНА ВІДМОВИ:\r\n " + sysMessage);
                }
                else
                {
                    // A revocation with empty sysMessage uses the fixed no-reason text; otherwise
                    // the reason is appended to the revocation text.
                    if (String.IsNullOrEmpty(sysMessage))
                        rplMessage = RTFDocRes.DocumentRevokedWithoutReason;
                    else
                        rplMessage = RTFDocRes.DocumentRevokedForSomeReason + sysMessage;
                }

                // The number line already ends with a newline, so templates can place it directly
                // before the date; a missing date gives an empty string.
                String currDocNum = String.IsNullOrEmpty(docData.DocNum) ? "" : "Номер документа: " + docData.DocNum + Environment.NewLine;
                String currDocDate = docData.DocDate.HasValue ? docData.DocDate.Value.ToShortDateString() : "";
                // The argument order depends on direction: outgoing documents put the own firm
                // before the partner, incoming single-sided ones put the partner first, and
                // incoming multi-sided ones omit the partner; String.Format ignores arguments a
                // template does not reference.
                if (docData.RtfRoute == RTFDocRoute.OutRTFDoc)
                {
                    rplMessage = String.Format(rplMessage, _Ctx.FirmEDRPOU, _Ctx.FirmName, pInfo.EDRPOU, pInfo[PartnerField.ShortName], DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), docData.CharCode, docData.DocName, currDocNum, currDocDate, sysMessage);
                }
                else
                {
                    if (multisided)
                        rplMessage = String.Format(rplMessage, _Ctx.FirmEDRPOU, _Ctx.FirmName, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), docData.CharCode, docData.DocName, currDocNum, currDocDate, sysMessage);
                    else
                        rplMessage = String.Format(rplMessage, pInfo.EDRPOU, pInfo[PartnerField.ShortName], _Ctx.FirmEDRPOU, _Ctx.FirmName, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), docData.CharCode, docData.DocName, currDocNum, currDocDate, sysMessage);
                }

                Int32 signNum;
                OperFileType fileType;
                // Acceptance uses sign number 0 and RplSign; return and revocation both use sign
                // number 2 and RplCanc.
                if (sendStt == DocSendStt.Signed_DOC)
                {
                    signNum = 0;
                    fileType = OperFileType.RplSign;
                }
                else
                {
                    signNum = 2;
                    fileType = OperFileType.RplCanc;
                }
                // The previously signed receipt with the same file name is deleted before the new
                // reply body is built.
                ObjHelper.GetNakl.DeleteOldSignedKvt(fileName);
                ZvitInterface.Doc.EDILikeRpl rplDoc = new ZvitInterface.Doc.EDILikeRpl();
                rplDoc.FileName = fileName;
                // The status code is A for acceptance, R for return and REVOKED for revocation.
                if (sendStt == DocSendStt.Signed_DOC)
                    rplDoc.Status = "A";
                else if (sendStt == DocSendStt.Signed_GotOriginal)
                    rplDoc.Status = "R";
                else if (sendStt == DocSendStt.Signed_CancelingReply)
                    rplDoc.Status = "REVOKED";
                rplDoc.OutId = outId;
                rplDoc.ReceiverDocId = docId;
                rplDoc.RplMessage = rplMessage;
                // The date comes from the request's CRTDATE and is MinValue when none was parsed.
                rplDoc.CreateDate = createDate;
                rplDoc.Charcode = docData.CharCode;
                rplDoc.Num = docData.DocNum;
                // For signing
                uSend = new UncompletedReply()
                {
                    CardCode = docData.Code,
                    Body = rplDoc.ToArray(),
                    SignNum = signNum,
                    FileType = fileType,
                    FileName = fileName
                };
            }
            // These fields are set on reused and new replies alike, so a reused reply always
            // carries the current partner and form part.
            uSend.ZFormPart = signFormPart;
            uSend.EDRPOU = pInfo.EDRPOU;
            uSend.SNDDEPT = pInfo.Dept;

            // A returned incoming document with the auto-edition attribute is flagged as an error;
            // PrepareRepliesToSend then leaves it out and SaveSendResults reports SendErr for it.
            // The document is always closed in the finally block.
            if (sendStt == DocSendStt.Signed_GotOriginal)
            {
                try
                {
                    ZDocumentImplData dataSrc = ObjHelper.GetReps.OpenDocument(uSend.CardCode, false);
                    if (dataSrc.FTmpl is ZRTFTemplateImplData templ && templ.Route == RTFDocRoute.InRTFDoc && RTFDocMailFilterHelper.HasAutoEditionAttribute(dataSrc, uSend))
                    {
                        uSend.HasReplyError = true;
                        uSend.ErrorText = DocResource.HasAutoEdition;
                    }

                }
                finally { ObjHelper.GetReps.CloseDocument(uSend.CardCode); }
            }


            return uSend;
        }

        /// <summary>
        /// Signing runs only for acceptance and revocation and only outside collect mode, so return
        /// replies pass through unsigned here; the returned flag is true when the signer fails. The
        /// signer ignores its cache when exactly one document is processed.
        /// </summary>
        private Boolean SignReplies(DocSendStt sendStt, List<UncompletedReply> replies, List<long> documents, Boolean isBackground, Boolean hideMsgBoxes, RTFDoc.SendProto proto, Guid? cryptTrans, Boolean stopAfterApprove, out Boolean needSendHerf)
        {
            StringBuilder sb = new StringBuilder();
            Boolean abortSend = false;
            needSendHerf = false;
            if (sendStt == DocSendStt.Signed_DOC || sendStt == DocSendStt.Signed_CancelingReply)
            {
                if (!_Ctx.CollectReadyForCryptBlocks)
                {
                    Signer signer = new Signer(_Ctx, ZFormPartSubSys.FP_None, sb, true, true);
                    signer.IsBackground = isBackground;
                    signer.ForResponse = true;
                    signer.IgnoreCache = documents.Count == 1;
                    signer.CryptTrans = cryptTrans;
                    signer.StopAfterApprove = stopAfterApprove;
                    if (sendStt == DocSendStt.Signed_DOC)
                    {
                        // Acceptance signs replies together with the documents and may report that
                        // a reference must be sent instead.
                        if (!signer.SignRepliesAndDocs(replies, SubSystems.DFSubSys | SubSystems.FirmsSubSys, out needSendHerf))
                            abortSend = true;
                    }
                    else
                    {
                        if (!signer.SignReplies(replies, SubSystems.DFSubSys | SubSystems.FirmsSubSys))
                            abortSend = true;
                    }
                    if (signer.SendProto?.Count > 0)
                        proto?.AddRange(signer.SendProto);
                }

            }
            // All signer messages are shown together as one line with line breaks replaced by
            // spaces.
            if (sb.Length > 0 && !hideMsgBoxes)
                MsgBox.Show(sb.Replace("\r\n", " ").ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // Any reply state other than NotSent is saved as the receipt status, and all replies
            // are stored afterwards, even when signing was aborted.
            foreach (UncompletedReply reply in replies)
            {
                if (reply.SendStt != DocSendStt.NotSent)
                    ObjHelper.GetReps.SaveDocKvtStt(reply.CardCode, new Nullable<DocSendStt>(reply.SendStt));
            }
            SignHelper.SaveSignedReplies(replies);
            return abortSend;
        }

        /// <summary>
        /// Turns every error-free reply into a mail recipient and returns how many replies were
        /// skipped for errors. Each message has a receipt item holding the reply body; for
        /// acceptance an EDI container with signature images and appendixes is added, and when
        /// signing data exists it is nested as an XML item. Single-sided recipients carry the block
        /// directly, while a multi-sided recipient holds one sub-recipient per side.
        /// </summary>
        private Int32 PrepareRepliesToSend(DocSendStt sendStt, List<UncompletedReply> replies, Boolean isEdiDoc, RTFDoc.SendProto proto, out Mailer.SendBlockRecipientList repliesSinglesided, out Mailer.SendBlockRecipientList repliesMultisided)
        {
            IReps reps = MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();
            Int32 cntNotSent = 0;
            repliesSinglesided = new Mailer.SendBlockRecipientList();
            repliesMultisided = new Mailer.SendBlockRecipientList();
            foreach (UncompletedReply ur in replies)
            {
                if (ur.HasReplyError)
                {
                    // Without a protocol the error is shown in a message box, even when message
                    // boxes are otherwise hidden.
                    if ((Object)proto != null)
                        proto.Add(new RTFDoc.SendMessageProtoItem(ur.CardCode) { Message = ur.ErrorText, Failed = true });
                    else
                        MsgBox.Show(ur.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    cntNotSent++;
                    continue;
                }
                Mailer.SendBlockRecipient recipient = null;
                List<SignImageInfo> signColl = null;
                if (sendStt == DocSendStt.Signed_DOC)
                {
                    if (!_Ctx.CollectReadyForCryptBlocks)
                    {
                        // Images are refreshed before collecting them, except in collect mode,
                        // where the stored images are used as they are.
                        RtfDocImages _images = new RtfDocImages(_Ctx, ur.CardCode, null, true, null);
                        _images.RefreshImages();
                    }
                    signColl = SignHelper.CollectDocImages(ur.CardCode, ur.CurrentPositionInRoute);
                }
                EDIMessage.MsgItem headerItem = new EDIMessage.MsgItem(EDIMessage.MsgItemType.MIVENO_KVT);
                headerItem.FileName = ur.FileName;
                headerItem.HeaderItems = new Dictionary<string, string>();
                EDIMessage edi2Item = null;
                EDIMessage mailMessage = new EDIMessage(headerItem);
                headerItem.Body = ur.Body;
                List<RtfAppendixe> appendixes = null;
                if (sendStt == DocSendStt.Signed_DOC)
                {
                    appendixes = SignHelper.GetAppendixesDataByDoc(ur.CardCode);
                    // When every image is assigned to a side, a multi-sided reply carries only the
                    // images of the current route position; otherwise all images are sent.
                    if (ur.Multisided && signColl.All(img => img.Side > -1))
                        mailMessage.CreateEDIContainer(headerItem.ID, signColl.Where(img => ur.CurrentPositionInRoute == img.Side), appendixes);
                    else
                        mailMessage.CreateEDIContainer(headerItem.ID, signColl, appendixes);
                }
                ZvitData.RepDS.DOCSIGNDataTable ds = reps.GetDocumentSigningData(ur.CardCode, null);
                Byte[] userDocumentData;
                String portalCode;
                if (ds != null && ds.Count > 0)
                {
                    EDIMessage.MsgItem signHeaderItem = new EDIMessage.MsgItem(EDIMessage.MsgItemType.MIVENO_XML);
                    headerItem.AddNested(signHeaderItem);
                    signHeaderItem.Body = ds[0].SIGNFILE;
                    // A pass-forward reply gets a second message with the same signing file and
                    // all images and appendixes, meant for the side that must receive the document
                    // next.
                    if (ur.HaveToPassForward)
                    {
                        EDIMessage.MsgItem forwardSignHeaderItem = new EDIMessage.MsgItem(EDIMessage.MsgItemType.MIVENO_XML);
                        forwardSignHeaderItem.FileName = ur.FileName;
                        forwardSignHeaderItem.HeaderItems = new Dictionary<string, string>();
                        edi2Item = new EDIMessage(forwardSignHeaderItem);
                        forwardSignHeaderItem.Body = ds[0].SIGNFILE;
                        edi2Item.CreateEDIContainer(forwardSignHeaderItem.ID, signColl, appendixes);
                    }
                }
                userDocumentData = mailMessage.ToBlock();
                portalCode = reps.GetPortalCode(ur.CardCode);
                // A multi-sided main recipient gets no data and no EDRPOU because its sides carry
                // them; the last argument is 2 here and, for sides, -1 when passing forward. The
                // attachment name is a fresh uppercase GUID without dashes plus .XML.
                recipient = new Mailer.SendBlockRecipient(ur.FileName, ur.Multisided ? null : userDocumentData, ur.Multisided ? null : ur.Sides[0].SideEDRPOU, Guid.NewGuid().ToString("N").ToUpper() + ".XML", 2);
                recipient.CardCode = ur.CardCode;
                DataRow[] request = reps.GetMinCardJournal(ur.CardCode).Select($"OPERTYPE = {14}");
                // E-mail encryption is switched off only when the request row has FILETYPE 8.
                recipient.CryptEMail = !(request.Length > 0 && !request[0].IsNull("FILETYPE") && Convert.ToInt32(request[0]["FILETYPE"]) == 8);
                recipient.PortalCode = portalCode;
                recipient.SendStt = sendStt;
                recipient.Dept = ur.Multisided ? null : ur.Sides[0].SideDept;
                if (ur.Multisided)
                {
                    recipient.Sides = new Mailer.SendBlockRecipientList();
                    foreach (RTFDoc.DocRouteSide routeSide in ur.Sides)
                    {
                        // Pass-forward sides receive the forwarding message and the
                        // ready-for-passing-forward state, the others receive the reply itself
                        // with the current send state.
                        Mailer.SendBlockRecipient reply = new Mailer.SendBlockRecipient(ur.FileName, routeSide.PassForward ? edi2Item.ToBlock() : userDocumentData, routeSide.SideEDRPOU, Guid.NewGuid().ToString("N").ToUpper() + ".XML", routeSide.PassForward ? -1 : 2);
                        reply.CurrentPosition = ur.CurrentPositionInRoute;
                        reply.Multisided = true;
                        reply.CardCode = ur.CardCode;
                        reply.SendStt = routeSide.PassForward ? DocSendStt.Signed_ReadyForPassingForward : sendStt;
                        reply.Dept = routeSide.SideDept;
                        recipient.Sides.Add(reply);

                        if (routeSide.PassForward)
                        {
                            reply.CharCode = ur.Charcode;
                            reply.GUID = ur.GUID;
                            reply.OWNEREDRPOU = ur.OwnerEdrpou;
                        }
                    }
                    repliesMultisided.Add(recipient);
                }
                else
                {
                    repliesSinglesided.Add(recipient);
                }
            }
            return cntNotSent;
        }

        /// <summary>
        /// The subject depends on the state, with revocation and any unhandled state falling to the
        /// revoked subject; the header is marked as a receipt for an RTF document.
        /// </summary>
        private MailHeader CreateMailHeader(DocSendStt sendStt)
        {
            IGlobalConfig globalConfig = ObjHelper.GetGlobalConfig;
            MailHeader mailHeader = new MailHeader(false, globalConfig.InteropMode == PrgInteropMode.OneC_Dtl);
            if (sendStt == DocSendStt.Signed_DOC)
                mailHeader.Add(MailHeader.HeaderKeys.KeyEmlMailRep, ZvitSharedResource.SubjectAccepted);
            else if (sendStt == DocSendStt.Signed_GotOriginal)
                mailHeader.Add(MailHeader.HeaderKeys.KeyEmlMailRep, ZvitSharedResource.SubjectReturned);
            else
                mailHeader.Add(MailHeader.HeaderKeys.KeyEmlMailRep, ZvitSharedResource.SubjectRevoked);
            mailHeader.Add(MailHeader.HeaderKeys.KeyMailToType, "WIN");
            mailHeader.HdrKvtDocType = MailHeader.KvtDocType.RTFDocument;
            return mailHeader;
        }

        /// <summary>
        /// Both recipient lists go out in one send call with the flags listed here; the results are
        /// looked up by file name afterwards.
        /// </summary>
        private Mailer.SendBlockResultList SendReplies(MailHeader mhd, Mailer.SendBlockRecipientList repliesSinglesided, Mailer.SendBlockRecipientList repliesMultisided, Boolean hideMsgBoxes)
        {
            Mailer mailer = new Mailer(_Ctx);
            return mailer.SendBlock(new SendParams(repliesSinglesided, repliesMultisided, MailAddrType.MIVENO) { SoEnabled = true, IsSOAnsw = true, IsFinalAnsw = true, AddHdr = mhd, HideMsgBoxes = hideMsgBoxes, UseCadesCrypt = true, SDocType = 10106 });
        }

        /// <summary>
        /// Error replies get SendErr; the others look up their result by file name, and a null
        /// sendResult gives each of them the default SendOKSODirect. A reply whose file name is
        /// missing from the results gets no entry at all, and for duplicate card codes the first
        /// result is kept. Collect mode never sets the returned flag.
        /// </summary>
        private Boolean SaveSendResults(DocSendStt sendStt, MailHeader mailHeader, List<UncompletedReply> replies, Mailer.SendBlockRecipientList repliesMultisided, Mailer.SendBlockResultList sendResult, RTFDoc.SendProto proto, out Dictionary<Int64, Mailer.SendResult> retSendResults)
        {
            Boolean atLeastOneSent = false;
            retSendResults = new Dictionary<Int64, Mailer.SendResult>();
            if (replies == null)
                return atLeastOneSent;
            Byte[] mailHdrData = mailHeader.GetBlock();
            foreach (UncompletedReply ur in replies)
            {
                if (ur.HasReplyError)
                {
                    retSendResults.Add(ur.CardCode, Mailer.SendResult.SendErr);
                    continue;
                }

                Mailer.SendResult sr = Mailer.SendResult.SendOKSODirect;
                if (sendResult == null || sendResult.TryGetValue(ur.FileName, out sr))
                {
                    if (!retSendResults.ContainsKey(ur.CardCode))
                        retSendResults.Add(ur.CardCode, sr);
                    if (_Ctx.CollectReadyForCryptBlocks)
                    {
                        SaveSentReadyForCrypt(sendStt, sr, ur, repliesMultisided, mailHdrData, proto);
                    }
                    else
                    {
                        SaveSent(sendStt, sr, ur, repliesMultisided, mailHdrData, proto, ref atLeastOneSent);
                    }
                }
            }
            return atLeastOneSent;
        }

        private void SaveSentReadyForCrypt(DocSendStt sendStt, Mailer.SendResult sendResult, UncompletedReply reply, Mailer.SendBlockRecipientList repliesMultisided, byte[] mailHdrData, RTFDoc.SendProto proto)
        {
            var reps = ObjHelper.GetReps;

            // A failed multi-sided reply only reports the main recipient's error message and
            // stores no continuation.
            if (sendResult == Mailer.SendResult.SendNo && reply.Multisided)
            {
                Mailer.SendBlockRecipient mainReply = repliesMultisided.Single(x => x.FileName == reply.FileName);
                if (mainReply != null && (Object)proto != null)
                    proto.Add(new RTFDoc.SendMessageProtoItem(reply.CardCode) { Failed = true, Message = mainReply.ErrorMessage });
                return;
            }

            // Every ready-for-crypt block stored under this file name gets the data needed to
            // finish the send later; finding none is treated as an error.
            var cryptsMulti = _Ctx.ReadyForCryptDocs.FindMultiByFileName(reply.FileName, MailAddrType.MIVENO);
            if (cryptsMulti.Count == 0)
                throw new Exception("Cannot find ready for crypt bock");

            foreach (var rfc in cryptsMulti)
            {
                var curSendStt = sendStt;
                var curBody = reply.Body;
                var curEdrpou = reply.EDRPOU;
                var curDept = reply.SNDDEPT;
                // A pass-forward block continues with the document's signing data and the
                // Signed_Sent state instead of the reply body.
                if (rfc.PassForward)
                {
                    curSendStt = DocSendStt.Signed_Sent;
                    curBody = reps.GetDocumentSigningBlob(reply.CardCode);
                }
                // Multi-sided blocks keep their own receiver instead of the reply's partner.
                if (rfc.Multisided)
                {
                    curEdrpou = rfc.RcvEDRPOU;
                    curDept = rfc.RcvDept;
                }

                rfc.CardCode = reply.CardCode;
                rfc.ContinuationProps.BuildRplProto = (Object)proto != null;
                // The continuation block is the mail header followed by the body, the same layout
                // ProcessSendPartnerResult stores in the journal.
                rfc.ContinuationProps.Block = ZvitInterface.ZDocImpItem.ConcatenateBlocks(mailHdrData, curBody);
                rfc.ContinuationProps.FileName = reply.FileName;
                rfc.ContinuationProps.SendStt = curSendStt;
                rfc.ContinuationProps.ReceiverEdrpou = curEdrpou;
                rfc.ContinuationProps.ReceiverDept = curDept;
                rfc.ContinuationProps.Type = ZvitShared.Helpers.ContinualtionType.SendRtfRpl;
            }
        }
        
        /// <summary>
        /// Records one sent reply outside collect mode. For a failed multi-sided reply the main
        /// recipient's error becomes the custom protocol message; for a multi-sided reply sent into
        /// a directory with passing forward, an incoming journal entry with the document's signing
        /// data and the forwarding recipient's link notes is added for the pass-forward side.
        /// </summary>
        private void SaveSent(DocSendStt sendStt, Mailer.SendResult sendResult, UncompletedReply reply, Mailer.SendBlockRecipientList repliesMultisided, byte[] mailHdrData, RTFDoc.SendProto proto, ref Boolean atLeastOneSent)
        {
            IReps repsInterface = ObjHelper.GetReps;
            String sendErr = String.Empty;
            if (reply.Multisided)
            {
                if (sendResult == Mailer.SendResult.SendNo)
                {
                    Mailer.SendBlockRecipient mainReply = repliesMultisided.FirstOrDefault(x => x.FileName == reply.FileName);
                    if (mainReply != null)
                        sendErr = mainReply.ErrorMessage;
                }
                else if (sendResult == Mailer.SendResult.SendOKSOInDir && reply.HaveToPassForward)
                {
                    Mailer.SendBlockRecipient currReply = (repliesMultisided.FirstOrDefault(x => x.FileName == reply.FileName))
                        .Sides.FirstOrDefault(x => x.SendStt == DocSendStt.Signed_ReadyForPassingForward);
                    RTFDoc.DocRouteSide currSide = reply.Sides.FirstOrDefault(s => s.PassForward);
                    Int64 newClp = repsInterface.AddCardJournalOperWithSendStt(reply.CardCode, reply.FileName, OperFileType.SignedRpl, DocSendStt.Signed_Sent, RTFDocMailFilterHelper.GetLinkNotes(currReply.DocUrl, false, currReply.DocSendContacts), repsInterface.GetDocumentSigningBlob(reply.CardCode), null, 2, currSide.SideEDRPOU, null, _Ctx.UserLogin, ExchangeMsgWay.Incoming);
                    if (!String.IsNullOrEmpty(currSide.SideDept))
                        repsInterface.UpdateCardJrnOperPartnerData(newClp, currSide.SideDept, currSide.SideEDRPOU);
                }
            }
            // The flag is OR-ed in, so once any reply succeeds it stays true for the whole batch.
            atLeastOneSent |= ProcessSendPartnerResult(proto, sendResult, reply.CardCode, ZvitInterface.ZDocImpItem.ConcatenateBlocks(mailHdrData, reply.Body), reply.FileName, sendStt, reply.EDRPOU, reply.SNDDEPT, null, sendErr);
            // This runs after ProcessSendPartnerResult because that call sets the document status
            // to the send state; an acceptance passed forward via a directory then has it
            // overwritten with Signed_Sent.
            if (reply.Multisided && sendResult == Mailer.SendResult.SendOKSOInDir)
            {
                if (sendStt == DocSendStt.Signed_DOC && reply.HaveToPassForward)
                    repsInterface.SaveDocSTT(reply.CardCode, (Int32)DocSendStt.Signed_Sent);
            }
        }
    }
}
