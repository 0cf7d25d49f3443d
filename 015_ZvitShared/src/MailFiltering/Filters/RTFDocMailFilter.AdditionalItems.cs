/*
 * Imports the child items of an EDI message into a document card, and sends an automatic rejection
 * reply for a document that breaks the exchange sequence. ImportAdditionalItems walks the items
 * once, collecting signature images, a signed graphical rendition, attachments and XML signature
 * blocks. The crypto output locals are shared by ref across all attachment signature checks. After
 * the loop it rewrites the collected attachments and saves the signature images, either by route
 * position or through the generic store. It then stores the main rendition, unless the XML step
 * found that the stored signing data already lists at least as many signers as the incoming XML.
 * SendAutoRejectRpl sends an "R" status reply through the transport and, for non-technical
 * messages on a real card, records the rejection status and a journal entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using ZvitInterface;
using ZvitInterface.UniCrypt;
using ZvitInterface.RTFDoc;
using ZvitData;
using static ZvitData.RepDS;
using ZvitShared.EDI;
using ZvitInterface.Doc;
using Mail = ZvitInterface.Mail;

namespace ZvitShared.MailFiltering.Filters
{
    /// <summary>
    /// Обробка графічного подання РТФ-документу
    /// Обробка додаваннь до документу
    /// </summary>
    public partial class RTFDocMailFilter : IMailProcessor
    {
        /// <summary>
        /// Leaving routePosition at -1 routes signature images straight to the generic store.
        /// forDocument decides whether attachments are written one by one or collected for a single
        /// RewriteAttachments call. isKvt only reaches the multisided image save.
        /// </summary>
        private void ImportAdditionalItems(long cardCode, string fileName, SDoc sDocType, List<UAExtCertInfo> docCertInfo, List<EDIMessage.MsgItem> childItems, bool forDocument, DocMoveType moveType, int routePosition = -1, bool isKvt = false)
        {
            // These locals are passed by ref to every CadesCheckSign call and are never reset
            // between attachments. So signerTsp, which drives the timestamp branch below, holds
            // whatever the most recent check left in it.
            byte[] signerTsp = null;
            List<byte[]> contents = null;
            UATSInfo mainTspInfo = default(UATSInfo);
            List<UATSInfo> signTspInfos = null;
            List<UAOCSPCertInfo> ocspCertInfos = null;
            byte[] mergedSign = null;
            var signs = new List<RepSignImage>();

            var attachments = new List<RtfAppendixe>();
            RtfAppendixe mainAttachment = null;
            byte[] originalInputData = null;

            // This instance is used only to store the main rendition after the loop; attachment
            // writes use their own instance.
            IAppendixRD aDB = MELVILIA.Config.MELVILIAEnvironment.GetObject<IAppendixRD>();
            // Set only by the XML branch when the stored signing data already has at least as many
            // signers as the incoming block. It suppresses only the main attachment save.
            bool sdoXchgCriticalErrForMessage = false;

            foreach (EDIMessage.MsgItem mItem in childItems)
            {
                if (mItem.Type == EDIMessage.MsgItemType.DOC_SIGN_IMAGE)
                {
                    // SIGNSTATE is read with the indexer, so a missing key or a non-numeric value
                    // throws. The other headers are optional and stay null when absent.
                    DocSignState sstate = (DocSignState)Convert.ToInt32(mItem.HeaderItems["SIGNSTATE"]);
                    string drfo;
                    mItem.HeaderItems.TryGetValue("DRFO", out drfo);
                    string name;
                    mItem.HeaderItems.TryGetValue("SIGNERNAME", out name);
                    string posname;
                    mItem.HeaderItems.TryGetValue("SIGNERPOSNAME", out posname);
                    string side;
                    mItem.HeaderItems.TryGetValue("SIDE", out side);

                    // A missing or empty SIDE becomes -1. Any other value goes through
                    // Int32.Parse, which throws on non-numeric text.
                    signs.Add(new RepSignImage { Data = mItem.Body, SignerDrfo = drfo, SignerPosName = posname, SignState = sstate, SignerName = name, Side = string.IsNullOrEmpty(side) ? -1 : Int32.Parse(side) });
                }
                else if (mItem.Type == EDIMessage.MsgItemType.DOC_IMAGE)
                {
                    string inFileName;
                    // Without a FILENAME header the item ID is used as the file name.
                    if (!mItem.HeaderItems.TryGetValue("FILENAME", out inFileName))
                        inFileName = mItem.ID.ToString();
                    byte[] buff = mItem.Body;

                    byte[] cadesBuf = null;
                    var opInfo = new ZvitInterface.MessageParsingData.OpInfo();


                    // Three container types are rejected by name so the error message shows the
                    // actual format found.
                    switch (UniCryptWrapper.Buffer_GetType(buff))
                    {
                        case VALRERELBuffType.usbFILE_1004_1:
                        case VALRERELBuffType.usbFILE_1004_1_NOCA:
                        case VALRERELBuffType.usbP7S_SignedFile:
                            throw new EDIMessageItemIncorrectException("Графічне представлення документа має невідповідний формат підписів: " + UniCryptWrapper.Buffer_GetType(buff), mItem.Type);
                        default:
                            break;
                    }
                    // Any other type except 1000 is treated as an unsigned rendition and rejected.
                    if ((int)UniCryptWrapper.Buffer_GetType(buff) != 1000)
                        throw new EDIMessageItemIncorrectException("Документ містить непідписане графічне представлення.", mItem.Type);
                    // SkipCadesSign strips the signature and returns the inner content in
                    // cadesBuf. The root certificate check is forced off here.
                    var err = MessageParsing.DocOpParser.SkipCadesSign(buff, out cadesBuf, opInfo, new SignCheckParams(), _Ctx.IdUser, forceSkipRootCheck: true);
                    if (err != 0)
                    {
                        MELVILIA.Config.Logger.LogError("Помилка перевірки підпісу під час обробки вхідних документів " + fileName + ": " + ((CryptErrors)err).ToString());
                        MELVILIA.Config.Logger.LogError("BAD_SIGN: " + Convert.ToBase64String(buff));
                        // A bad root certificate gets the dedicated item exception carrying the
                        // error code. Every other error becomes a plain Exception. In both cases
                        // the whole buffer is logged as Base64 first.
                        if (err == (int)CryptErrors.CE_UAS_BadRootCertificate)
                            throw new EDIMessageItemIncorrectException("Криптографічна помилка перевірки підпису рутовим сертифікатом " + fileName + ": " + ((CryptErrors)err).ToString(), CryptErrors.CE_UAS_BadRootCertificate);
                        else
                            throw new Exception("Помилка перевірки підпісу під час обробки вхідних документів " + fileName + ": " + ((CryptErrors)err).ToString());
                    }

                    // Each DOC_IMAGE item overwrites mainAttachment and originalInputData, so with
                    // several renditions only the last one is stored. Data holds the unwrapped
                    // content.
                    mainAttachment = new RtfAppendixe
                    {
                        CardCode = cardCode,
                        FileName = inFileName,
                        CadesUsed = true,
                        Data = cadesBuf,
                        IdOrg = _Ctx.FirmCode,
                        IsPDF = true
                    };
                    // The signed buffer is kept so it can be attached as the signature of the main
                    // attachment at the end.
                    originalInputData = buff;
                }
                else if (mItem.Type == EDIMessage.MsgItemType.DOC_ATTACHMENT)
                {
                    IAppendixRD aDB_mine = MELVILIA.Config.MELVILIAEnvironment.GetObject<IAppendixRD>(); //чтобы не свалиться по роллбэк-транзакции 
                    List<byte[]> signedContent = new List<byte[]>();
                    // Only nested DOC_ATTACHMENT_SIGN items count as signatures; any other nested
                    // item is ignored.
                    foreach (EDIMessage.MsgItem signItem in mItem.NestedItems)
                    {
                        if (signItem.Type == EDIMessage.MsgItemType.DOC_ATTACHMENT_SIGN)
                        {
                            signedContent.Add(signItem.Body);
                        }
                    }
                    // FILENAME is mandatory here: the indexer throws if the header is absent,
                    // unlike the rendition branch.
                    RtfAppendixe att = new RtfAppendixe()
                    {
                        CardCode = cardCode,
                        Data = mItem.Body,
                        FileName = mItem.HeaderItems["FILENAME"],
                        IdOrg = _Ctx.FirmCode
                    };

                    if (mItem.HeaderItems.ContainsKey("IMPDATE"))
                    {
                        try
                        {
                            // Any parse failure is swallowed and leaves ImpDate unset.
                            att.ImpDate = DateTime.ParseExact(mItem.HeaderItems["IMPDATE"], "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                        }
                        catch { }
                    }
                    if (mItem.HeaderItems.ContainsKey("APTYPE"))
                    {
                        // The integer is cast to the enum without a range check, so any numeric
                        // value is accepted.
                        att.AppendixType = (AppendixType)Convert.ToInt32(mItem.HeaderItems["APTYPE"]);
                    }
                    if (mItem.HeaderItems.ContainsKey("BATCH"))
                    {
                        att.Batch = Convert.ToInt32(mItem.HeaderItems["BATCH"]);
                    }
                    // With no detached signatures, a body of type 1000 is verified as a
                    // self-contained signed container.
                    if (signedContent.Count == 0 && (int)UniCryptWrapper.Buffer_GetType(mItem.Body) == 1000)
                    {
                        /* Когда нет ни одной подписи, описывающей содержимое, предполагаем, что вложение само содержит подпись. */
                        int err = UniCryptWrapper.CadesCheckSign(mItem.Body, true, ref contents, ref mainTspInfo, ref signTspInfos, ref ocspCertInfos, ref signerTsp);
                        if (err != 0)
                        {
                            MELVILIA.Config.Logger.LogError("Помилка перевірки підпісу під час обробки вхідних документів " + fileName + ": " + ((CryptErrors)err).ToString());
                            MELVILIA.Config.Logger.LogError("BAD_SIGN: " + Convert.ToBase64String(mItem.Body));
                            throw new Exception("Помилка перевірки підпісу під час обробки вхідних документів " + fileName + ": " + ((CryptErrors)err).ToString());
                        }
                        // Setting CadesUsed here also stops the detached-signature branch below
                        // from running for this attachment.
                        att.Data = mItem.Body;
                        att.CadesUsed = true;
                    }
                    // Only the first detached signature is verified, and only when it is of type
                    // 1000. Later signatures are considered only in the merge path.
                    if (!att.CadesUsed && signedContent.Count > 0 && (int)UniCryptWrapper.Buffer_GetType(signedContent[0]) == 1000)
                    {
                        int err = UniCryptWrapper.CadesCheckSign(signedContent[0], true, ref contents, ref mainTspInfo, ref signTspInfos, ref ocspCertInfos, ref signerTsp);
                        if (err != 0)
                        {
                            MELVILIA.Config.Logger.LogError("Помилка перевірки підпісу під час обробки вхідних документів " + fileName + ": " + ((CryptErrors)err).ToString());
                            MELVILIA.Config.Logger.LogError("BAD_SIGN: " + Convert.ToBase64String(signedContent[0]));
                            throw new Exception("Помилка перевірки підпісу під час обробки вхідних документів " + fileName + ": " + ((CryptErrors)err).ToString());
                        }


                        // With a signer timestamp, the first signature container itself becomes
                        // the attachment data.
                        if (signerTsp != null && signerTsp.Any())
                        {
                            att.Data = signedContent[0];
                            att.CadesUsed = true;
                        }
                        else
                        {
                            // Without a timestamp, the signatures of type 1000 are merged with the
                            // body. On success the merged signature is stored as the attachment
                            // data; on failure the attachment stays unsigned, and no
                            // error is raised.
                            var toMergeSigns = new List<byte[]>();
                            foreach (var item in signedContent)
                            {
                                if ((int)UniCryptWrapper.Buffer_GetType(item) == 1000)
                                {
                                    toMergeSigns.Add(item);
                                }
                            }
                            if (toMergeSigns.Any())
                            {
                                // A non-zero merge result leaves the plain body as the data, with
                                // CadesUsed still false.
                                if (UniCryptWrapper.MergeSignedData(mItem.Body, toMergeSigns, false, ref mergedSign) == 0)
                                {
                                    att.Data = mergedSign;
                                    att.CadesUsed = true;
                                }
                            }
                        }
                    }
                    // Document-level attachments are written immediately. The others are collected
                    // and saved in one call after the loop.
                    if (forDocument)
                        aDB_mine.AddFile(_Ctx.FirmCode, att, 0);
                    else
                        attachments.Add(att);
                }
                else if (mItem.Type == EDIMessage.MsgItemType.MIVENO_XML)
                {
                    IGlobalConfig cfg = ObjHelper.GetGlobalConfig;
                    byte[] xmlData;
                    List<UAExtCertInfo> extCertInfos;
                    UAExtCertInfo? signerEdrpou;
                    // Items whose signature processing does not return a positive result are
                    // skipped without any error.
                    if (ProcessWithUniCrypt(mItem.Body, out xmlData, out extCertInfos, out signerEdrpou) > 0)
                    {
                        bool torgpredSign = false;
                        // The block matters only if one of its certificates carries the firm's own
                        // EDRPOU, compared case-insensitively.
                        foreach (UAExtCertInfo certInfo in extCertInfos)
                        {
                            if (String.Compare(certInfo.EDRPOU, _Ctx.FirmEDRPOU, true) == 0)
                            {
                                torgpredSign = true;
                                break;
                            }
                        }

                        if (torgpredSign)
                        {
                            DOCSIGNDataTable dsTbl = ObjHelper.GetReps.GetDocumentSigningData(cardCode);

                            // Only in the new exchange mode, for incoming moves with no signing
                            // row yet, is a row created from the mail body. The table is then
                            // nulled, so this new row is not compared below.
                            if (_NewSdoXchg && moveType == DocMoveType.INCOMMING)
                            {
                                if ((dsTbl == null || dsTbl.Count == 0))
                                {
                                    dsTbl = Helpers.SignHelper.CreateDocSignFromMail(_Ctx.FirmCode, cardCode, fileName, sDocType, mItem.Body, extCertInfos);
                                    ObjHelper.GetReps.SaveDocSignRow(dsTbl);
                                    dsTbl = null; // Очищаем, потому что в него потенциально можно добавлять дополнительные подпи, только в рамках метода
                                    // Добавляем подписанта
                                    if (extCertInfos != null && extCertInfos.Count > 0)
                                    {
                                        // The signer is picked from the certificates by the firm's
                                        // EDRPOU. Nothing is saved when no match is found.
                                        UAExtCertInfo? signerCert = Helpers.SignHelper.GetDocSignerCert(extCertInfos, _Ctx.FirmEDRPOU);
                                        if (signerCert.HasValue)
                                        {
                                            // FormatName - здесь приходит полное имя, а не имя, как в условиях по которым формируется RTFPartisipant.FormatName
                                            ObjHelper.GetReps.SaveDocSigner(cardCode, signerCert.Value.Name);
                                        }
                                    }
                                }
                            }

                            // Если есть данные в таблице подписей, то остаётся проверить, что вложение содержит столько же подписей, иначе оно не равнозначно
                            if (dsTbl != null && dsTbl.Count > 0)
                            {

                                // dsTbl.SIGNFILE содержит дополнительные подписанты, которые добавлялись с помощью xml.
                                MessageParsing.DocOpParser.ParseOpBlock(dsTbl[0].SIGNFILE, cfg.InteropMode == PrgInteropMode.imEURadoma_2017 ? true : false, out ZvitInterface.MessageParsingData.OpInfo opInfo, false, false);
                                // The block replaces the stored one only when it carries more
                                // signers. For example, 1 stored signer against 2 certificates
                                // means the block is replaced; 2 against 2 sets the flag instead.
                                if (opInfo.Signers.Count < extCertInfos.Count)
                                {
                                    dsTbl[0].SIGNFILE = mItem.Body;
                                    ObjHelper.GetReps.SaveDocSignRow(dsTbl);
                                }
                                else
                                {
                                    sdoXchgCriticalErrForMessage = true;
                                }
                            }
                        }
                    }
                }
            }
            // The list is non-empty only when forDocument is false.
            if (attachments.Count > 0)
            {
                RewriteAttachments(attachments, cardCode);
            }

            // A non-negative route position first tries the multisided image save. The generic
            // save runs when no position is given or when that save returns false.
            bool saveSignatures = routePosition > -1;

            if (saveSignatures)
                saveSignatures = ZvitInterface.ObjHelper.GetRTFs.SaveMultisidedImagaes(_Ctx.FirmCode, cardCode, signs, docCertInfo, routePosition, moveType == DocMoveType.INCOMMING ? RTFDocRoute.INCOMMING : RTFDocRoute.OUTGOING, isKvt);

            if (!saveSignatures)
            {
                // Direction is coded as 1 for incoming and 2 for outgoing.
                ZvitInterface.ObjHelper.GetReps.SaveDocSignImages(_Ctx.FirmCode, cardCode, signs, docCertInfo, false, moveType == DocMoveType.INCOMMING ? 1 : 2);
            }

            // The main attachment is saved only when a rendition was found and the XML step raised
            // no conflict. Its signature is the original signed buffer.
            if (originalInputData != null && mainAttachment != null && !sdoXchgCriticalErrForMessage)
            {
                // добавляем главное вложение с исходными данными
                mainAttachment.Sign = new RtfSign(mainAttachment.Code) { DataWithSign = originalInputData };
                aDB.AddFile(_Ctx.FirmCode, mainAttachment, 0);
            }
        }

        /// <summary>
        /// Отправляем отказ на документ, с которым получатель не согласен, потому что он не соответствует потоку документооборота, что получателем указано в реквизитах документа при отправке
        /// </summary>
        private void SendAutoRejectRpl(Mail.MailHeader hdr, IMailAnswTransport transport, string message, long cardCode)
        {
            // The reply names the incoming file and uses status "R". The caller's message follows
            // a fixed prefix line.
            EDILikeRpl rpl = new EDILikeRpl { FileName = hdr.GetValue(Mail.MailHeader.HeaderKeys.IN_FILE), Status = "R", RplMessage = "Послідовність обміну документами порушено:" + Environment.NewLine + message };

            // The reply body travels as the single MIVENO_KVT item of a new message.
            EDIMessage msg = new EDIMessage(new EDIMessage.MsgItem(EDIMessage.MsgItemType.MIVENO_KVT) { Body = rpl.ToArray() });
            var sndh = new Mail.MailHeader();
            sndh.Add(Mail.MailHeader.HeaderKeys.EDRPOU, _Ctx.FirmEDRPOU);
            sndh.Add(Mail.MailHeader.HeaderKeys.DEPARMENT, _Ctx.FirmDept);
            sndh.HdrKvtDocType = Mail.MailHeader.KvtDocType.RPL_TORGPRED;
            sndh.Add(Mail.MailHeader.HeaderKeys.IN_FILE, hdr.GetValue(Mail.MailHeader.HeaderKeys.IN_FILE));
            // The reply file gets a random uppercase GUID name without dashes plus ".XML". The
            // payload is the header block followed by the message block.
            transport.SendAnswKvt(hdr.GetValue(Mail.MailHeader.HeaderKeys.SETTINGS), Guid.NewGuid().ToString("N").ToUpper() + ".XML", ZDocImpItem.ConcatenateBlocks(new byte[][] { sndh.GetBlock(), msg.ToBlock() }), MailAddrType.FIRMSERVICE, false, cardCode);

            // A missing TECH header defaults to "0", so such messages are treated as non-technical
            // and journaled. A card code of zero or less skips the status and journal updates.
            if (cardCode > 0 && hdr.GetValue(Mail.MailHeader.HeaderKeys.TECH, "0") == "0")
            {
                ObjHelper.GetReps.SaveDocSTT(cardCode, 16); // 16 - документ отклонён
                DocJournalDS.CARDJOURNALOPERDataTable dtj = new DocJournalDS.CARDJOURNALOPERDataTable();
                DocJournalDS.CARDJOURNALOPERRow dtjr = dtj.NewCARDJOURNALOPERRow();
                dtjr.CODE = -1;
                dtjr.CARDCODE = cardCode;
                dtjr.FILETYPE = 0;
                dtjr.FILENAME = hdr.GetValue(Mail.MailHeader.HeaderKeys.IN_FILE);
                dtjr.OPERDATE = DateTime.Now;
                dtjr.OPERTYPE = 16;
                dtjr.RCVTYPE = 2; // повідомлення від одержувача (відбиток)
                dtjr.USERNAME = _Ctx.UserLogin;
                // The journal text is stored in the Windows-1251 code page and repeats the reply
                // message after a fixed first line.
                dtjr.DATAFILE = Encoding.GetEncoding(1251).GetBytes("Документ було автоматично відхилено." + Environment.NewLine + rpl.RplMessage);
                dtj.AddCARDJOURNALOPERRow(dtjr);
                ObjHelper.GetReps.SaveCardJournal(dtj);
            }
        }
    }
}
