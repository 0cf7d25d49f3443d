/*
 * Builds, signs, encrypts and sends reply or receipt bodies for waybill cards to the postal
 * exchange server, and records received tax-authority answers. SendKvtToPostamt loads the cards
 * and creates or reuses one XML Answer body per card. It may sign that body through Signer, then
 * does one of three things: hands it to an isolated-processing message, queues it in the context's
 * ready-for-crypt collection, or signs and encrypts it itself. In the last case the whole batch
 * goes out with one postamt.Send call. After a send, each card goes through
 * ProcessSendPartnerAcrossSwinedResult, which journals it, ends its route and clears stored
 * uncompleted replies. ProcessFJ14AnswFromGNAU imports a document only when GetDocXmlCharCode
 * yields one of eight listed form codes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using MELVILIA.Config;
using ZvitShared.MailFiltering.IsolatedProcessing;
using Newtonsoft.Json;

using PdfSharp.Pdf;

using QRCoder;

using ZvitInterface;
using ZvitInterface.DocFlowPostamtSupport;
using ZvitInterface.Mail;
using ZvitInterface.RTFDoc;
using ZvitInterface.UniCrypt;

using ZvitShared.GUIDispatchers;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using ZvitShared.Resource;

namespace ZvitShared.MailFiltering.Filters {
    /// <summary>
    /// Фильтр для обработки почты с документацией
    /// </summary>
    public partial class NaklMailFilter : IMailProcessor {

        #region Вложенный класс KvtData
        /// <summary>
        /// Mutable record for one receipt or protocol entry, kept in _ProtData. Defaults set
        /// IsOpItem and IsAccepted to true and OperType to TypeIdentAllSet. The remaining flags
        /// start false and SdoDocVer starts null.
        /// </summary>
        public class KvtData {

            public bool IsOpItem = true;
            public bool IsDPAKvt = false;
            public bool IsFinKvt = false;
            public long OperationID;
            public DocSendStt SendStt;
            public DocSendStt OperType = DocSendStt.TypeIdentAllSet;
            public bool NeedLeaveSameState;
            public NaklStatus NaklStt;
            public string Comment;
            public string Caption;
            public string Text;
            public bool IsDelay;
            
            public long CardCode;
            public string FileName;
            public string SndEdrpou;
            public byte[] Body;
            public ExchangeMsgWay ExchangeMsgWay;
            public MailAddrType AddrType;
            public string DataFileName;
            public string Reason;
            public bool IsAccepted = true; //Прийнято без зауважень
            public DateTime? ReceptDate;
            public string RegNum;
            public string CharCode;
            public bool AutoKvt = false;
            public bool Post2ProcFailed = false;
            public bool Post2ProcSuccessful = false;
            public bool HasRegBreakMessage = false;
            public bool HasRegCancelMessage = false;
            public long? SdoDocVer = null;

            /// <summary>
            /// Created empty for each instance, so callers can add header fields without a null
            /// check.
            /// </summary>
            public Dictionary<string, string> TrHeadFields = new Dictionary<string, string>();
        }

        #endregion        

        /// <summary>
        /// These interfaces are resolved once per filter instance; the as cast leaves a field null
        /// if the provider returns an object of another type.
        /// </summary>
        private INakl _NaklIntf = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(INakl)) as INakl;
        private IReps _RepsIntf = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
        private IRTFs _RTFIface = ObjHelper.GetRTFs;
        /// <summary>
        /// Collects KvtData entries for this filter instance and starts empty.
        /// </summary>
        List<KvtData> _ProtData = new List<KvtData>();

        /// <summary>
        /// Contract name, number and date plus invoice number and date; both dates are nullable and
        /// stay null when not filled.
        /// </summary>
        internal class NativeFields
        {
            #region Документ: Договор
            /// <summary>
            /// Название Договора
            /// </summary>
            public string DogName;

            /// <summary>
            /// № Договора
            /// </summary>
            public string DogNum;

            /// <summary>
            /// Дата Договора
            /// </summary>
            public DateTime? DogDate;
            #endregion
            #region Документ: Счет
            /// <summary>
            /// № Счет
            /// </summary>
            public string InvoiceNum;
            /// <summary>
            /// Дата счета
            /// </summary>
            public DateTime? InvoiceDate;
            #endregion
        }


        /// <summary>
        /// Отправка на почтамт ПА-КВТ
        /// </summary>
        /// <param name="docs">Список карточек накладных, для которых будет сформирован ПА-КВТ</param>
        /// <param name="isBackground">признак отправки в фоновом режиме, в этом случае сообщения об ошибках не показываются в виде MessageBox</param>
        static public bool SendKvtToPostamt(Ctx ctx, IsolatedProcessing.Message isolatedMessage, List<long> docs, DocSendStt sendStt, string message,
            bool isBackground, bool isAutoRpl, out List<long> postamtRcvDocCodes, SendProto sendProto, CertSk certSK, bool disableJournal
            , IMailReceivePrt prt, string currFileName, bool currBySpecOp, PartnerInfo pi, bool duplicateImported, bool buildRplProto, bool archivedDoc)
        {
            // Needed only for InteropMode when this method signs the body itself.
            IGlobalConfig globCfg = ObjHelper.GetGlobalConfig;

            // Assigned first so the out parameter is valid on every return path, the catch
            // included. Cards are added here by the main loop and by the finally loop.
            postamtRcvDocCodes = new List<long>();
            List<NaklMainTableItem> items = null;
            // Archived cards come from the archive table, all others from the main table. The
            // order of this list drives both the main loop and the finally loop through the shared
            // counter i.
            if (archivedDoc)
            {
                items = ObjHelper.GetNakl.GetArcTableDataList(docs);
            } else
            {
                items = ObjHelper.GetNakl.GetMainTableDataList(docs);
            }

            IDocFlowPostamt postamt = MELVILIAEnvironment.GetObject<IDocFlowPostamt>();
            var dataList = new List<DocumentInData>();
            // Maps card code to postal document id for each card that got past the filters; after
            // the send only these cards are finished.
            Dictionary<long, string> postamtDocsList = new Dictionary<long, string>();
            // Keeps each reply body as it was before this method's own signing and encryption, for
            // the journal and the continuation data.
            Dictionary<long, byte[]> kvt = new Dictionary<long, byte[]>();
            IReps _repsIFace = ObjHelper.GetReps;
            IRTFs _RTFIface = ObjHelper.GetRTFs;
            INakl _naklIFace = ObjHelper.GetNakl;
            // Incremented on entering each item, so after an abort it points just past the current
            // card and the finally block resumes from there.
            int i = 0;

            // The signer list comes from the excise-reply subsystem when the first card's form is
            // an excise update, otherwise from the send subsystem; only items[0] decides this for
            // the whole batch.
            SignInfo[] signs = ObjHelper.SignSettings.GetSignInfoList(ctx.FirmCode, NaklFunction.IsExciseUpdate(items[0].FormCode) ? ZFormPartSubSys.ExciseRpl : ZFormPartSubSys.SendIssend);
            // With no signers configured signNum is 1, otherwise one less than their count, e.g.
            // three signers give 2. It selects the stored uncompleted reply and is stamped on a
            // newly built one.
            int signNum = signs == null || signs.Length == 0 ? 1 : signs.Length - 1;

            byte[] receiverKey;

            try
            {
                // The receiver certificate is needed for encryption; a null is turned into a
                // WebException so the catch shows the connection-error message.
                receiverKey = postamt.LoadCertificate(ctx.IdUser);
                if (receiverKey == null)
                    throw new System.Net.WebException("Sending server connection fail");

                // Opens the outer crypto transaction for the whole batch; the finally block closes
                // it only if it is still open.
                ctx.BeginCryptoTrans();

                foreach (NaklMainTableItem item in items)
                {
                    i++;

                    DocPostamtRcvInfo dpri = null;
                    // With the journal on, a card is skipped unless it has postal info with a
                    // non-empty DocId. With the journal off, the info is built from currFileName
                    // and the partner, and every card is skipped when currBySpecOp is set.
                    if (!disableJournal)
                    {
                        dpri = _naklIFace.GetPostamtDocInfo(item.CardCode);
                        if (dpri == null)
                            continue;
                        if (string.IsNullOrEmpty(dpri.DocId))
                            continue;
                    }
                    else
                    {
                        if (currBySpecOp)
                            continue;
                        dpri = new DocPostamtRcvInfo { DocId = currFileName, Edrpou = pi.EDRPOU, Dept = pi.Dept };
                    }
                    postamtRcvDocCodes.Add(item.CardCode);


                    // Dictionary.Add throws if docs repeats a card code; the catch then logs the
                    // error and the batch returns false.
                    postamtDocsList.Add(item.CardCode, dpri.DocId);

                    UncompletedReply postamtRcvKvt = null;

                    // A stored uncompleted reply is looked up only when no message text was given
                    // and the journal is on. A foreground final-receipt send never looks one up
                    // and always builds a fresh body.
                    if (isBackground || sendStt != DocSendStt.UddspDocFlowFinKvtSend)
                        if(string.IsNullOrEmpty(message) && !disableJournal)
                            postamtRcvKvt = _RTFIface.GetUncompletedReply(item.CardCode,
                                sendStt == DocSendStt.UddspDocFlowRplSend ? OperFileType.RPL : OperFileType.KVT, signNum);
                    // Every send except an RPL send first removes earlier RPL signing operations
                    // from the card journal.
                    if (sendStt != DocSendStt.UddspDocFlowRplSend)
                        if(!disableJournal)
                            _repsIFace.DeleteFromCardJournalAllRplSignOpers(item.CardCode);
                    if (postamtRcvKvt == null)
                    {
                        // A final-receipt send with no text asks the user. If the document-flow
                        // subsystem is enabled it opens a comment dialog, where null means cancel;
                        // otherwise it shows an OK/Cancel rejection prompt. Either cancel aborts
                        // the whole batch. Because message is the parameter itself, text entered
                        // for the first card is reused for all later cards.
                        if (sendStt == DocSendStt.UddspDocFlowFinKvtSend)
                        {
                            if (string.IsNullOrEmpty(message))
                            {
                                if (ctx.DocFlowSubSysEnabled(ctx.FirmCode, NaklFunction.IsExciseForm(ObjHelper.GetReps.GetFormCodeByCardCode(item.CardCode))))
                                {
                                    message = ctx.QueryComment(item.DocName, DocResource.ReturnCommentCaption, true, dpri.Edrpou);
                                    if (message == null)
                                        return false;
                                }
                                else
                                    if (MsgBox.Show($"{ctx.GetWarnMessageRet()}\r\nВідхилити документ?",
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                                    return false;

                                // A blank answer is replaced by the notset resource text so the
                                // reply is never sent with an empty reason.
                                if (message == null || message.Trim().Length == 0)
                                    message = NaklResource.notset;
                            }
                        }

                        byte[] replyBody;
                        using (var stream = new MemoryStream())
                        {
                            // The body is an XML Answer in the Windows-1251 code page: a Document
                            // element carrying the postal id, then a Text element. RPL replies
                            // also get Imported="true".
                            using (XmlWriter wr = new XmlTextWriter(stream, Encoding.GetEncoding(1251)))
                            {
                                wr.WriteStartDocument();
                                wr.WriteStartElement("Answer");
                                if (sendStt == DocSendStt.UddspDocFlowRplSend)
                                    wr.WriteAttributeString("Imported", "true");
                                wr.WriteStartElement("Document");
                                wr.WriteAttributeString("Id", dpri.DocId);
                                wr.WriteEndElement();

                                string pCont;
                                // With the journal on, RPL text uses an import template, with a
                                // separate one for PN forms or excise invoices; with it off it is
                                // the raw message. KVT text uses the returned-with-reason template
                                // when message is set and the without-reason template when it is
                                // not.
                                if (sendStt == DocSendStt.UddspDocFlowRplSend)
                                {
                                    if (!disableJournal)
                                        if (NaklFunction.IsPNForm(item.CHARCODE) || NaklFunction.IsExciseInvoice(item.CHARCODE))
                                            pCont = string.Format(NaklResource.NaklRPLImportCont, item.FirmEdrpou, item.DEPT_POK, ctx.FirmEDRPOU, ctx.FirmName, 
                                                DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), item.CHARCODE, item.DocName);
                                        else
                                            pCont = string.Format(NaklResource.NaklRPLImport, item.FirmEdrpou, item.DEPT_POK, ctx.FirmEDRPOU, ctx.FirmName, 
                                                DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), item.CHARCODE, item.DocName);
                                    else
                                        pCont = message;
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(message))
                                        pCont = string.Format(NaklResource.NaklRPLReturned, item.FirmEdrpou, item.FirmName, ctx.FirmEDRPOU, ctx.FirmName,
                                            DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), item.CHARCODE, item.DocName, message);
                                    else
                                        pCont = string.Format(NaklResource.NaklRplReturedWithoutReason, item.FirmEdrpou, item.FirmName, ctx.FirmEDRPOU, ctx.FirmName,
                                            DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), item.CHARCODE, item.DocName);
                                }

                                wr.WriteElementString("Text", pCont);

                                wr.WriteEndElement();
                                wr.WriteEndDocument();
                            }
                            // Read only after the writer's using block ends, so the writer has
                            // been disposed and its closing tags are already in the stream.
                            replyBody = stream.ToArray();
                        }

                        // A new reply is named by the postal id, typed RPL or KVT from sendStt,
                        // and set to wait for the final receipt.
                        postamtRcvKvt = new UncompletedReply
                        {
                            CardCode = item.CardCode,
                            FileType = sendStt == DocSendStt.UddspDocFlowRplSend ? OperFileType.RPL : OperFileType.KVT,
                            SendStt = DocSendStt.UddspDocFlowFinKvtWait,
                            FileName = dpri.DocId,
                            SignNum = signNum,
                            Body = replyBody
                        };

                    }


                    // Signer runs only for a manual reply when there is no isolated message and
                    // blocks are not being collected; in the other cases the body goes on without
                    // Signer.
                    if (!isAutoRpl && isolatedMessage==null && !ctx.CollectReadyForCryptBlocks)
                    {
                        SubSystems ss = (NaklFunction.IsExciseForm(item.FormCode) ? SubSystems.ExciseRpl
                                                                                    : SubSystems.NaklSendIssend);
                        ZFormPartSubSys formPart = SignSettHelper.GetFormPartByFormCode(item.FormCode);

                        StringBuilder sb = new StringBuilder();

                        Signer signer;
                        bool isSigned;

                        try
                        {
                            // This nested transaction is paired with EndCryptoTrans in the finally
                            // block, so it closes even if signing throws.
                            ctx.BeginCryptoTrans();

                            signer = new Signer(ctx, formPart, sb);
                            isSigned = signer.SignReplies(new List<UncompletedReply> { postamtRcvKvt }, ss);
                        }
                        finally
                        {
                            ctx.EndCryptoTrans();
                        }

                        // For RPL sends with the journal on, each finished signature is journaled
                        // with the signer name. The card's receipt state is then saved as the
                        // reply's SendStt, which is UddspDocFlowFinKvtWait for a newly built
                        // reply.
                        if (!disableJournal)
                            if (sendStt == DocSendStt.UddspDocFlowRplSend)
                            {

                                if (signer.DoneSignList != null)
                                {
                                    foreach (DoneSignInfo info in signer.DoneSignList)
                                    {
                                        DocSendStt tmpSendStt = RDUtils.GetRplSendSttForSignState(info.SignState);
                                        string tmpSignerInfo = info.SignerName;
                                        _repsIFace.AddCardJournalOperWithTextFile(item.CardCode, dpri.DocId, tmpSendStt,
                                            ZvitSharedResource.RplSignedBy + tmpSignerInfo, null, null, ctx.UserLogin);
                                    }
                                }

                                _repsIFace.SaveDocKvtStt(item.CardCode, postamtRcvKvt.SendStt);
                            }

                        // Signer error text goes to the protocol list when buildRplProto is set,
                        // otherwise to a message box unless running in the background. An unsigned
                        // result then aborts the batch.
                        if (sb.Length > 0)
                        {
                            if (buildRplProto)
                                ((List<SendMessageProtoItem>)sendProto).Add(
                                    new SendMessageProtoItem(0) { Message = sb.ToString(), Failed = true });
                            else
                                if (!isBackground)
                                MsgBox.Show(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }

                        if (!isSigned)
                            return false;
                    }

                    // The reply is stored through SignHelper on every path, including auto
                    // replies, collected blocks and isolated messages, before any transport step.
                    SignHelper.SaveSignedReplies(new List<UncompletedReply> { postamtRcvKvt });

                    // kvtData starts as the same body and is replaced in turn by the signed and
                    // encrypted forms, while kvt keeps the earlier body.
                    kvt[item.CardCode] = postamtRcvKvt.Body;
                    byte[] kvtData = postamtRcvKvt.Body;

                    // The header names the file by the postal id and gives sender and receiver as
                    // code and department.
                    MailHeader header = new MailHeader();
                    header.Add(MailHeader.HeaderKeys.FileName, dpri.DocId);
                    header.Add(MailHeader.HeaderKeys.SenderEDRPOU, ctx.FirmEDRPOU);
                    header.Add(MailHeader.HeaderKeys.SenderDept, ctx.FirmDept);
                    header.Add(MailHeader.HeaderKeys.ReceiverEDRPOU, dpri.Edrpou);
                    header.Add(MailHeader.HeaderKeys.ReceiverDept, dpri.Dept);

                    // For isolated processing the reply is handed over as an internal Response
                    // with continuation data of type SendNaklSwinedRpl. The method returns true
                    // right after the first such card, and the finally loop then adds any later
                    // cards that have postal info.
                    if (isolatedMessage != null)
                    {
                        ContinuationProps cp = new ContinuationProps
                        {
                            FileName = dpri.DocId,
                            SendStt = sendStt,
                            DisableJournal = disableJournal,
                            Block = kvt[item.CardCode],
                            SysMessage = message,
                            Duplicate = duplicateImported,
                            BuildRplProto = buildRplProto,
                            IsAutoRpl = isAutoRpl,
                            Type = ContinualtionType.SendNaklSwinedRpl
                        };

                        var r = new Response
                        {
                            ReceiverType = RcvMethod.Internal,
                            Message = postamtRcvKvt.Body,
                            SignWithEncipherCert = true,
                            Header = header,
                            BlockRecipient = new Mailer.SendBlockRecipient {  // Данные о вложенной квитанции для подписчика. 
                                EDRPOU = dpri.Edrpou,
                                Dept = dpri.Dept,
                                FileName = dpri.DocId
                            },
                            CardCode = item.CardCode,
                            ContinuationProps = cp
                        };
                        isolatedMessage.AddResponse(r);
                        return true;
                        
                    }
                    

                    // In collect mode the body is queued unencrypted, together with the receiver
                    // key and the card's portal code, and the queued block is stamped with the
                    // card code. Otherwise the method signs and encrypts the body itself below.
                    if (ctx.CollectReadyForCryptBlocks)
                        ctx.ReadyForCryptDocs.Add(postamtRcvKvt.Body, header, new List<byte[]> { receiverKey }, dpri.Edrpou, dpri.Dept, dpri.DocId, null, null, true, MailAddrType.PortalPost2Proc, false, true, _repsIFace.GetPortalCode(item.CardCode)).CardCode = item.CardCode;                 
                    else
                    {

                        // If no certificate was passed in, the mail-receive certificate is
                        // fetched; if none is available the batch aborts.
                        if (certSK == null)
                        {
                            Mailer mailer = new Mailer(ctx);
                            certSK = mailer.GetMailRcvCertInfo(true, false);
                            if (certSK == null)
                                return false;
                        }

                        byte[] msg = null;
                        // The body is signed once, auto replies are signed a second time over the
                        // first signature, and the result is encrypted for receiverKey. msg holds
                        // the output of each stage.
                        CryptErrors cryptRes = (CryptErrors)UniCryptWrapper.MakeSign(kvtData, out msg, certSK.Sk, certSK.Token, certSK.Cert, certSK.Pwd, (PrgInteropMode)globCfg.InteropMode);
                        if (cryptRes == CryptErrors.NoError)
                        {
                            kvtData = msg;
                            if (isAutoRpl)
                            {
                                cryptRes = (CryptErrors)UniCryptWrapper.MakeSign(kvtData, out msg, certSK.Sk, certSK.Token, certSK.Cert, certSK.Pwd, (PrgInteropMode)globCfg.InteropMode);
                                kvtData = msg;
                            }

                            cryptRes = (CryptErrors)UniCryptWrapper.CryptEncrypt(ctx.IdUser, kvtData, ref msg, receiverKey, certSK.Cert, certSK.Sk, certSK.Token, certSK.Pwd);
                        }

                        // Any crypto error is logged with its code and added as a failed protocol
                        // item when sendProto exists, and the batch aborts.
                        if (cryptRes != CryptErrors.NoError)
                        {
                            Logger.LogError(className + "SendSendDPAKvtToPostamt", "CryptRes = " + cryptRes.ToString());
                            if (sendProto != null)
                                ((List<SendMessageProtoItem>)sendProto).Add(
                                new SendMessageProtoItem(0) { Message = "Error: " + cryptRes.ToString(), Failed = true });
                            return false;
                        }

                        kvtData = msg;
                    }

                    // The department is sent as a number: "12" gives 12, while an empty or
                    // non-numeric value leaves 0.
                    int dept = 0;
                    if (!string.IsNullOrEmpty(dpri.Dept))
                        int.TryParse(dpri.Dept, out dept);
                    // If the postal info has no receiver code, the card's firm code is used.
                    dataList.Add(new DocumentInData {
                        document = kvtData, EDRPOU = dpri.Edrpou ?? item.FirmEdrpou,
                        dept = dept, // для ускорения поиска получателя (код подразделения)
                        originalDocId = dpri.DocId, 
                        docId = dpri.DocId
                    });
                };

                // No card got past the filters, so nothing is sent and the call still counts as
                // success.
                if (dataList.Count == 0)
                    return true;

                // In collect mode nothing is sent over the network and NoError is assumed.
                ProcessResult res = ctx.CollectReadyForCryptBlocks ?
                    ProcessResult.NoError :
                    postamt.Send(dataList.ToArray(), ctx.FirmEDRPOU, ctx.FirmDept, ctx.IdUser, DocumentType.DocFlow);

                // The single | evaluates both sides, so this branch runs on success and also for
                // every auto reply whatever the result. The finishing method then receives res and
                // journals a write failure when it is not NoError.
                if (res == ProcessResult.NoError | isAutoRpl)
                {
                    foreach (NaklMainTableItem item in items)
                        if (postamtDocsList.TryGetValue(item.CardCode, out string postamtDocId))
                            if (ctx.CollectReadyForCryptBlocks)
                            { // Проверим, что такой ответ передан на основной сервер. Дополним его информацией.
                                // The queued block is found by postal id and completed with
                                // continuation data; a missing block throws and the catch returns
                                // false.
                                ReadyForCryptDoc rfcd = ctx.ReadyForCryptDocs.FindByFileName(postamtDocId, MailAddrType.PortalPost2Proc);
                                if (rfcd == null)
                                    throw new Exception("Cannot find ready for crypt bock");
                                rfcd.CardCode = item.CardCode;
                                rfcd.ContinuationProps.FileName = postamtDocId;
                                rfcd.ContinuationProps.SendStt = sendStt;
                                rfcd.ContinuationProps.DisableJournal = disableJournal;
                                rfcd.ContinuationProps.Block = kvt[item.CardCode];
                                rfcd.ContinuationProps.SysMessage = message;
                                rfcd.ContinuationProps.Duplicate = duplicateImported;
                                rfcd.ContinuationProps.BuildRplProto = buildRplProto;
                                rfcd.ContinuationProps.IsAutoRpl = isAutoRpl;
                                rfcd.ContinuationProps.Type = ContinualtionType.SendNaklSwinedRpl;
                            }
                            else
                                ProcessSendPartnerAcrossSwinedResult(ctx, sendProto, item.CardCode, postamtDocId, sendStt, disableJournal, kvt[item.CardCode],
                                    res, prt, message, duplicateImported, buildRplProto, isAutoRpl, null);

                    return true;
                }
                else
                {
                    // OriginalDocNotExists gets a specific text. The protocol list is used when
                    // present; a message box appears only in the foreground.
                    string txtInfo = "Помилка відправки відповіді на сервер ДПС";
                    if (res == ProcessResult.OriginalDocNotExists)
                        txtInfo = "Оригінальний документ не існує на сервері ДПС для обміну розрахунками коригування";

                    if (sendProto != null)
                        ((List<SendMessageProtoItem>)sendProto).Add(
                            new SendMessageProtoItem(0) { Message = txtInfo, Failed = true });
                    else if (!isBackground)
                        MsgBox.Show(txtInfo, "Помилка відправки", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    
                    // A bad network result is rethrown as a WebException, so the catch also shows
                    // the connection-error message.
                    if(res == ProcessResult.BadNetworkConnection)
                        throw new System.Net.WebException("Sending server connection fail");
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Every exception is logged. In the foreground it is shown as either a connection
                // error or a certificate error, and the batch returns false.
                Logger.LogException(className + "SendSendDPAKvtToPostamt", ex);
                if (!isBackground)
                {
                    if (ex is System.Net.WebException)
                        MsgBox.Show(
                            "Відсутнє з'єднання з сервером документообігу",
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    else
                        MsgBox.Show(
                            "Документ не може бути оброблено. Перевірте сертифікати установи",
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                return false;
            }
            finally
            {
                // Cards after the one being processed are still reported if they have postal info.
                // For example, with 5 items and an abort during the second (i = 2), indices 2 to 4
                // are checked; after a full loop i equals Count and nothing is added.
                for (; i < items.Count; i++)
                {
                    if (ObjHelper.GetNakl.GetPostamtDocInfo(items[i].CardCode) != null)
                       postamtRcvDocCodes.Add(items[i].CardCode);
                }

                // Closes the outer transaction only if an earlier path has not already ended it.
                if (ctx.IsInCryptoTrans())
                    ctx.EndCryptoTrans();
            }
        }

        /// <summary>
        /// Обработка ответа с почтамта на отправленную квитанцию
        /// </summary>
        static public void ProcessSendPartnerAcrossSwinedResult(Ctx ctx, SendProto sendProto, long cardCode, string fileName,
            DocSendStt sendStt, bool disableJournal, byte[] data, ProcessResult procRes, IMailReceivePrt prt, string message, 
            bool duplicateImported, bool buildRplProto, bool isAutoRpl, string clientIp)
        {
            IReps repsIFace = ObjHelper.GetReps;
            IRTFs _RTFIface = ObjHelper.GetRTFs;

            // With the journal on, the send is recorded with the reply body and a write-success or
            // write-fail direction taken from procRes. RPL sends also set the receipt state to
            // DPADocFlowFinKvtSend, and the route is ended.
            if (!disableJournal)
            {
                string journText = null;
                byte[] journDat = data;

                repsIFace.AddCardJournalOperWithSendStt(cardCode, fileName, OperFileType.Unknown, sendStt, journText, journDat, null, 
                    2, null, null, ctx.UserLogin, 
                    procRes == ProcessResult.NoError ? ExchangeMsgWay.Post2ProcWriteSuccess : ExchangeMsgWay.Post2ProcWriteFail, null, null, clientIp);

                if (sendStt == DocSendStt.UddspDocFlowRplSend && !disableJournal)
                    repsIFace.SaveDocKvtStt(cardCode, DocSendStt.DPADocFlowFinKvtSend);
                repsIFace.DFSetRouteEnded(cardCode);
            }
            else
            {
                // With the journal off, the message goes to the receive protocol, with a caption
                // that depends on whether a duplicate was imported.
                if (!string.IsNullOrEmpty(message) && prt != null)
                    prt.AddText(duplicateImported ? "Результат обробки дубліката документа" : "Відправка відповіді за документом", message);
            }

            // A success protocol entry is added only when the journal is on; sendProto is cast to
            // a list here.
            if (buildRplProto && !disableJournal)
                ((List<SendMessageProtoItem>)sendProto).Add(
                    new SendMessageProtoItem(cardCode) { Message = RTFDocRes.RTFRplSentOkPostamt });

            // Auto replies mark the card's receipt operation as unread.
            if (isAutoRpl)
                repsIFace.MarkDocOpUnreaded(UreadDocType.NaklKvt, cardCode, sendStt, null);
            
            if (!disableJournal)
                repsIFace.DFSetRouteEnded(cardCode);

            // отправлено - можно удалять
            _RTFIface.ClearUncompletedReplies(cardCode);

        }

        #region Квитанция обработки документа из ГНАУ на распаковку, расшифровку и проверку/регистрацию электронной формы акта выполненных работ (наказ № 127)

        /// <summary>
        /// Returns false unless docBody's form code is one of the eight listed codes. The import
        /// uses content that GovMailFilterHelper extracts from body, not docBody. The result is
        /// true only when a card was created; a missing card or any exception gives false.
        /// </summary>
        private bool ProcessFJ14AnswFromGNAU(byte[] body, byte[] docBody, IMailReceivePrt mailProto, MailHeader header, ExchangeMsgWay exchangeMsgWay, bool isAccepted)
        {
            string cCharCode = GetDocXmlCharCode(docBody);
            if (cCharCode == null || (string.Compare(cCharCode, "J1412404") != 0 && string.Compare(cCharCode, "F1412404") != 0
                && string.Compare(cCharCode, "J1412405") != 0 && string.Compare(cCharCode, "F1412405") != 0
                && string.Compare(cCharCode, "J1412406") != 0 && string.Compare(cCharCode, "F1412406") != 0
                && string.Compare(cCharCode, "J1412407") != 0 && string.Compare(cCharCode, "F1412407") != 0))
                return false;

            try
            {
                string fileName = header.GetValue(MailHeader.HeaderKeys.FileName);
                byte[] contentByte = GovMailFilterHelper.GetNakedData(body);

                ZDocImpItem impItem = ObjHelper.GetReps.ImportXMLDoc(fileName, contentByte, _Ctx.FirmCode, false, false, null,
                                        _Ctx.IdUser, DocMoveType.Unknown, false, false, 0, false, true);
                // A card code above zero means the import created a card; zero or less skips
                // straight to the false result.
                if (impItem.pImpFilesCardCode > 0)
                {
                    // встановлюємо, що документ отриманий і потрапляє на маршрут Вхідні (INCOMING_FORM)
                    ZDocumentImplData docData = ObjHelper.GetReps.OpenDocument(impItem.pImpFilesCardCode, true);
                    MELVILIA.Document.VisualDocument doc = docData.GetDocumentInstance();
                    MELVILIA.Document.MetaInfo.PropertyInfo pi = doc.GetPropertyInfoByName("ROUTE");
                    // If the document has no ROUTE property it is closed without being saved.
                    if (pi != null)
                    {
                        doc.SetValue(pi, (int)RTFDocRoute.Incoming);
                        ObjHelper.GetReps.Save(docData);
                    }
                    ObjHelper.GetReps.CloseDocument(impItem.pImpFilesCardCode);

                    // The period is written as a two-digit month and four-digit year, e.g. a
                    // document for May gives "05." followed by the year.
                    string message = string.Concat("Отримано документ " + impItem.pImpFilesFormCharCode + " ", impItem.pImpFilesDocName,
                                           ", період документу: ", impItem.pImpFilesPerDate.ToString("MM.yyyy"));
                    mailProto.AddText("Документ", message);
                    // The journal state is FinKvtRecv when isAccepted is set and FinRpl otherwise,
                    // and the raw body is attached.
                    ObjHelper.GetReps.AddCardJournalOperWithSendStt(impItem.pImpFilesCardCode,
                                                                    header.GetValue(MailHeader.HeaderKeys.FileName),
                                                                    OperFileType.Unknown, isAccepted ? DocSendStt.UddspDocFlowFinKvtRecv : DocSendStt.UddspDocFlowFinRpl,
                                                                    message, body, null, 1,
                                                                    header.GetValue(MailHeader.HeaderKeys.SenderEDRPOU),
                                                                    null, _Ctx.UserLogin, exchangeMsgWay);
                    return true;
                }

            }
            catch (Exception ex)
            {
                Logger.LogException(className + "ProcessFJ14AnswFromGNAU", ex);
            }

            return false;
        }

        /// <summary>
        ///  Получение кода формы документа (C_DOC + C_DOC_SUB + C_DOC_VER), например J0112109 из XML
        /// </summary>
        /// <param name="docBody">xml документ</param>
        /// <returns></returns>
        private string GetDocXmlCharCode(byte[] docBody)
        {
            XmlDocument xdoc = null;
            try
            {
                // Parsed only when the first five bytes read as "<?xml"; a body shorter than five
                // bytes makes GetString throw, which the catch turns into null.
                if (Encoding.ASCII.GetString(docBody, 0, 5) == "<?xml")
                    xdoc = XmlUtils.Load(docBody);
            }
            catch
            {
                return null;
            }

            if (xdoc == null)
                return null;

            // Joins C_DOC padded to 3, C_DOC_SUB padded to 3 and C_DOC_VER padded to 2, so "J14",
            // "124" and "4" give "J1412404". A missing element contributes zeros, and padding
            // never shortens a longer value.
            var charCode = new StringBuilder(8);

            XmlNode node = xdoc.SelectSingleNode(string.Concat("/DECLAR/DECLARHEAD/C_DOC"));
            charCode.Append((node?.FirstChild?.Value ?? string.Empty).PadLeft(3, '0'));

            node = xdoc.SelectSingleNode(string.Concat("/DECLAR/DECLARHEAD/C_DOC_SUB"));
            charCode.Append((node?.FirstChild?.Value ?? string.Empty).PadLeft(3, '0'));

            node = xdoc.SelectSingleNode(string.Concat("/DECLAR/DECLARHEAD/C_DOC_VER"));
            charCode.Append((node?.FirstChild?.Value ?? string.Empty).PadLeft(2, '0'));

            return charCode.ToString();
        }

        #endregion

        /// <summary>
        /// Returns the text after the refusal marker, or the whole text if there is no marker, cut
        /// to 1000 characters either way. Null or empty input gives an empty string. For example,
        /// "X" followed by the marker and "Bad" returns "Bad".
        /// </summary>
        static private string GetKvtReason(string text)
        {
            string reasonText = "ПРИЧИНА ВІДМОВИ: \r\n";
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            int txtIndx = text.IndexOf(reasonText);
            int len;
            if (txtIndx >= 0)
            {
                len = text.Length - txtIndx - reasonText.Length;
                return text.Substring(txtIndx + reasonText.Length, len > 1000 ? 1000 : len);
            }

            len = text.Length;
            return text.Substring(0, len > 1000 ? 1000 : len);
        }

    }
}
