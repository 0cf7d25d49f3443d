/*
 * Imports tax invoices and their receipts from a universal EDI container, and answers counterparty
 * revocation requests. ImportFromEDIContainer walks the container's nested items. For each GOV_XML
 * item it collects the GOV_KVT receipts into a packet, imports the invoice through ImportNalNakl,
 * then stores sign images and D1 attachments against the resulting card. For each MIVENO_KVT item
 * it maps the reply status to a send status and writes a journal operation on the document found
 * by file name. A REVOKED status makes it call SendAnswerKVT, which sends a reply container back
 * through the same answer transport. Operations created along the way are registered on rcvPrt.
 */
using MELVILIA.Config;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitShared.MessageParsing;
using ZvitShared.EDI;
using System.Data;
using ZvitInterface.UniCrypt;
using ZvitInterface.Nakl;
using ZvitShared.Mechanics;
using ZvitInterface.Doc;
using ZvitInterface.DocFlow;

namespace ZvitShared.MailFiltering.Filters
{
    /// <summary>
    /// Імпорт накладних та квитків на них 
    /// </summary>
    public partial class NaklMailFilter : IMailProcessor
    {
        /// <summary>
        /// Послати квитанцію про результат відкликання НН
        /// </summary>
        private void SendAnswerKVT(NaklKVTType kvtType, long cardcode, MailHeader header, IMailAnswTransport answTransport)
        {            
            // Builds a reply to a revocation request received as a MIVENO_KVT with status
            // REVOKED. The reply swaps source and destination taken from the incoming header. It
            // is sent through answTransport. Any kvtType other than Failed or OK leaves the texts
            // empty.
            ZvitInterface.IGlobalConfig gcfg = ZvitInterface.ObjHelper.GetGlobalConfig;
            String strCHARCODE = String.Empty;//код повідомлення
            String strDocName = String.Empty;//назва повідомлення
            String strAns = String.Empty;
            String strTemp = String.Empty;
            String strDogIDN = String.Empty;
            // The name is a new GUID in 32-digit form without hyphens, upper-cased, with a NAKLKVT
            // extension, so each reply gets a distinct file name.
            String KvtFileName = Guid.NewGuid().ToString("N").ToUpper() + ".NAKLKVT";
            if (kvtType == NaklKVTType.Failed)
            {                
                // strDogIDN goes both into HDR_Place of the reply header and into the last
                // argument of SendAnswKvt, so the transport and the header carry the same result
                // text.
                strDogIDN = ZvitShared.Resource.ZvitSharedResource.RevokeRefused;
                strTemp = ZvitShared.Resource.NaklResource.NaklKvtBanFailed;
            }
            if (kvtType == NaklKVTType.OK)
            {
                strDogIDN = ZvitShared.Resource.ZvitSharedResource.RevokeAccepted;
                strTemp = ZvitShared.Resource.NaklResource.NaklKvtBanSuccess;
            }            
            // The lookup sits inside an empty catch. If the card cannot be read, or the returned
            // list is empty and index 0 throws, code and name stay empty, and the reply is still
            // built and sent.
            try			
            {
                List<NaklMainTableItem> NaklMainTable = _NaklIntf.GetMainTableDataList(new List<long> { cardcode });
                strCHARCODE = NaklMainTable[0].CHARCODE;
                strDocName = NaklMainTable[0].DocName;
            }
            catch
            {            
            }
            // Format arguments in order: 0 firm EDRPOU, 1 firm name, 2 incoming FIODST, 3 incoming
            // TINSRC, 4 incoming FIOSRC, 5 incoming SenderFIO, 6 current date, 7 current time, 8
            // document code, 9 document name. The resource template decides which ones appear in
            // the text.
            strAns = String.Format(strTemp, new object[] { _Ctx.FirmEDRPOU, _Ctx.FirmName, header.GetValue(MailHeader.HeaderKeys.HDR_MivenoStructFIODST), header.GetValue(MailHeader.HeaderKeys.HDR_MivenoStructTINSRC), header.GetValue(MailHeader.HeaderKeys.HDR_MivenoStructFIOSRC), header.GetValue(MailHeader.HeaderKeys.HDR_MivenoStructSenderFIO), DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), strCHARCODE, strDocName });
            // The second argument is the same Win1251EventBase interop check that the DocOpParser
            // calls below use.
            MailHeader msg_containerHeader = new MailHeader(false, gcfg.InteropMode == PrgInteropMode.Win1251EventBase);
            msg_containerHeader.HdrKvtDocType = MailHeader.KvtDocType.NAKL;
            // The reply keeps the incoming HDR_FILENAME. The EDILikeRpl body below carries it as
            // well, and the MIVENO_KVT branch of ImportFromEDIContainer looks the document up by
            // that FileName.
            msg_containerHeader.Add(MailHeader.HeaderKeys.HDR_FILENAME, header.GetValue(MailHeader.HeaderKeys.HDR_FILENAME));
            msg_containerHeader.Add(MailHeader.HeaderKeys.HDR_MivenoStructAddrID, _Ctx.FirmEDRPOU);
            msg_containerHeader.Add(MailHeader.HeaderKeys.HDR_MivenoStructTINSRC, _Ctx.FirmEDRPOU);
            msg_containerHeader.Add(MailHeader.HeaderKeys.HDR_MivenoStructFIOSRC, _Ctx.FirmName);
            msg_containerHeader.Add(MailHeader.HeaderKeys.HDR_MivenoStructSenderFIO, header.GetValue(MailHeader.HeaderKeys.HDR_MivenoStructFIODST));
            msg_containerHeader.Add(MailHeader.HeaderKeys.HDR_MivenoStructTIN, header.GetValue(MailHeader.HeaderKeys.HDR_MivenoStructTINSRC));
            msg_containerHeader.Add(MailHeader.HeaderKeys.HDR_MivenoStructFIO, header.GetValue(MailHeader.HeaderKeys.HDR_MivenoStructFIOSRC));
            msg_containerHeader.Add(MailHeader.HeaderKeys.HDR_MivenoStructFIODST, header.GetValue(MailHeader.HeaderKeys.HDR_MivenoStructSenderFIO));
            // Written as yyyyMMddHHmmss, the same format the MIVENO_KVT branch parses from HDR_DT
            // of incoming headers.
            msg_containerHeader.Add(MailHeader.HeaderKeys.HDR_DT, DateTime.Now.ToString("yyyyMMddHHmmss"));
            msg_containerHeader.Add(MailHeader.HeaderKeys.HDR_TS_ID_F, "1");
            msg_containerHeader.Add(MailHeader.HeaderKeys.HDR_OriginalKvtCode, 0);
            msg_containerHeader.Add(MailHeader.HeaderKeys.HDR_Place, strDogIDN);
            msg_containerHeader.Add(MailHeader.HeaderKeys.HDR_Law, header.GetValue(MailHeader.HeaderKeys.HDR_Law));
            msg_containerHeader.Add(MailHeader.HeaderKeys.HDR_CD, "WIN");            
            // The declaration date is copied only when the incoming header has a non-empty value;
            // otherwise the key is left out of the reply.
            string strHDR_DeclDate = header.GetValue(MailHeader.HeaderKeys.HDR_DeclDate);
            if (!String.IsNullOrEmpty(strHDR_DeclDate))
            {
                msg_containerHeader.Add(MailHeader.HeaderKeys.HDR_DeclDate, strHDR_DeclDate);
            }
            // The message sent is the serialized header block followed directly by the EDI block
            // built below.
            byte[] MessageContainerHdr = msg_containerHeader.GetBlock();

            EDIMessage.MsgItem newAnswItem = new EDIMessage.MsgItem(EDIMessage.MsgItemType.MIVENO_KVT);
            EDILikeRpl import = new EDILikeRpl();
            import.FileName = header.GetValue(MailHeader.HeaderKeys.HDR_FILENAME);
            // These status strings are the same literals the MIVENO_KVT branch of
            // ImportFromEDIContainer maps to NaklKVTReturn and NaklKVTRefuseReturn. Renaming them
            // on one side breaks the round trip.
            if (kvtType == NaklKVTType.Failed)
                import.Status = "REVOKEFAILED";
            if (kvtType == NaklKVTType.OK)
                import.Status = "REVOKESUCCESSFUL";
            import.RplMessage = strAns;
            EDIMessage ansDoc = new EDIMessage(newAnswItem);
            newAnswItem.Body = import.ToArray();
            byte[] innerOperBlock = ansDoc.ToBlock();
            // The buffer is exactly the two blocks laid end to end. For example, a 200-byte header
            // and a 50-byte inner block give a 250-byte array with the inner block starting at
            // offset 200.
            byte[] msg = new byte[MessageContainerHdr.Length + innerOperBlock.Length];
            MessageContainerHdr.CopyTo(msg, 0);
            innerOperBlock.CopyTo(msg, MessageContainerHdr.Length);                                    

            // The recipient is the incoming SenderFIO value, addressed as an EDRPOU. The card code
            // and result text travel with the reply.
            answTransport.SendAnswKvt(header.GetValue(MailHeader.HeaderKeys.HDR_MivenoStructSenderFIO), KvtFileName, msg, MailAddrType.EDRPOU, false, cardcode, strDogIDN);            
        }
        /// <summary>
        /// Walks the nested items of a universal container. GOV_XML items are invoices to import,
        /// together with their receipts, sign images and D1 attachments. MIVENO_KVT items are
        /// counterparty receipts that update the status of an existing invoice. Returns -1 only
        /// when an import fails with access denied. Otherwise it returns 0, including when the
        /// container is null or has no items, which is logged only.
        /// </summary>
        private int ImportFromEDIContainer(ZMailFile mf, EDIMessage EDIMessage, byte[] docBody, MailHeader header, IMailAnswTransport answTransport, 
	    IMailReceivePrt rcvPrt, ExchangeMsgWay msgWay, string fileNameGov, string form, DocMoveType moveType)
        {
            // Both are filled by ref through UCL_Cert_GetExtStructB. certExtInfo is declared once
            // and refilled for each signer in the sign-image step.
            UAExtCertInfo certInfo = default(UAExtCertInfo);
            UAExtCertInfo certExtInfo = default(UAExtCertInfo);
            ZvitInterface.IGlobalConfig gcfg = ZvitInterface.ObjHelper.GetGlobalConfig;
            // The null test comes first, so the short-circuit keeps MessageRoot from being read on
            // a null container. Returning 0 means the caller cannot tell an empty container from a
            // successful import.
            if (EDIMessage == null || EDIMessage.MessageRoot.NestedItems.Count == 0)
            {
                MELVILIA.Config.Logger.LogError(className + "ImportFromEDIContainer", "Cannot parse message as non-empty universal container, filename: " + header.GetValue(MailHeader.HeaderKeys.HDR_FILENAME));
                return 0;
            }
            foreach (EDIMessage.MsgItem item in EDIMessage.MessageRoot.NestedItems)
            {
                if (item.Type == EDIMessage.MsgItemType.GOV_XML)
                {
                    ZvitInterface.MessageParsingData.OpInfo opInfo;
                    // opInfo receives the signers of the invoice block. They later feed
                    // NonStampSertInfo, ImportNalNakl and the docSigners list.
                    byte[] parsedBody = DocOpParser.ParseOpBlock(item.Body, (gcfg.InteropMode == ZvitInterface.PrgInteropMode.Win1251EventBase), out opInfo, true, false);
                    ZvitInterface.ZDocImpItem docInfo;
                    NaklProcMsg procmsg = null;
                    bool printQuery = false;
                    string docID = null;
                    string GRPID = null;
                    NativeFields nativeFields = new NativeFields();
                    // When AUTOSW is present, AUTOSWINT and AUTOSWTP must both exist and be
                    // integers. A missing key or bad number throws and stops the whole container.
                    // Only NotProcessedNDays and Procreg set a Message; any other type leaves it
                    // null.
                    if (item.HeaderItems.ContainsKey("AUTOSW"))
                    {
                        procmsg = new NaklProcMsg();
                        procmsg.Interval = int.Parse(item.HeaderItems["AUTOSWINT"]);
                        procmsg.Type = (ZvitInterface.NaklProcMsgType)int.Parse(item.HeaderItems["AUTOSWTP"]);
                        if (procmsg.Type == ZvitInterface.NaklProcMsgType.NotProcessedNDays)
                            procmsg.Message = ZvitInterface.GalsaRix.NaklNotProcessedNDays;
                        if (procmsg.Type == ZvitInterface.NaklProcMsgType.Procreg)
                            procmsg.Message = String.Format(ZvitInterface.GalsaRix.NaklNeedRstDays, procmsg.Interval);
                    }
                    // The original file name is added to the shared header. It therefore reaches
                    // ImportNalNakl and stays on the header for later items of the same container.
                    if (item.HeaderItems.ContainsKey("ORIGFILENAME"))
                    {
                        header.Add(MailHeader.HeaderKeys.HDR_OrigFileName, item.HeaderItems["ORIGFILENAME"]);
                    }
                    // QRYPRINT requires an OUTID entry. Reading it through the indexer throws if
                    // that key is absent.
                    if (item.HeaderItems.ContainsKey("QRYPRINT"))
                    {
                        printQuery = true;
                        docID = item.HeaderItems["OUTID"];
                    }
                    if (item.HeaderItems.ContainsKey("GRPID"))
                        item.HeaderItems.TryGetValue("GRPID", out GRPID);
                    string temp;
                    DateTime invDate;
                    // Dates are accepted only as day.month.four-digit-year with the invariant
                    // culture. Any other shape, such as year-first order, leaves the field unset.
                    // invDate is reused for DogDate below.
                    if (item.HeaderItems.TryGetValue("INV_DATE", out temp) && DateTime.TryParseExact(temp, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out invDate))
                        nativeFields.InvoiceDate = invDate;

                    if (item.HeaderItems.TryGetValue("INV_NUM", out temp))
                        nativeFields.InvoiceNum = temp;

                    if (item.HeaderItems.TryGetValue("DOGNAME", out temp))
                        nativeFields.DogName = temp;

                    if (item.HeaderItems.TryGetValue("DOGNUM", out temp))
                        nativeFields.DogNum = temp;

                    if (item.HeaderItems.TryGetValue("DOGDATE", out temp) && DateTime.TryParseExact(temp, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out invDate))
                        nativeFields.DogDate = invDate;

                    // kvtInfo gathers every GOV_KVT receipt of this invoice together with
                    // registration data. It goes to ImportNalNakl and later to SavePacketData.
                    NaklPacketData kvtInfo = new NaklPacketData() { GovFileName = fileNameGov, SignCertList = answTransport.SignCertList };
                    kvtInfo.KvtData = new List<NaklKvtData>();
                    foreach (EDIMessage.MsgItem itemNakl in item.NestedItems)
                    {
                        if (itemNakl.Type == EDIMessage.MsgItemType.GOV_KVT)
                        {
                            NaklKvtData kvt = new NaklKvtData();
                            kvtInfo.KvtData.Add(kvt);

                            ZvitInterface.MessageParsingData.OpInfo opKvtInfo;
                            byte[] parsedKvt = DocOpParser.ParseOpBlock(itemNakl.Body, (gcfg.InteropMode == PrgInteropMode.Win1251EventBase), out opKvtInfo, false, false);

                            // The value passed as Law is read from HDR_CD of the outer header, not
                            // from HDR_Law.
                            string Law = header.GetValue(MailHeader.HeaderKeys.HDR_CD);

                            byte[] KvtHeader;

                            MailHeader opKVTHeader = new MailHeader();
                            kvt.Body = itemNakl.Body;

                            bool isFinKvt = itemNakl.HeaderItems.ContainsKey("FIN");
                            // OPERTYPE is required. A missing key or a non-numeric value throws
                            // and stops processing of the container.
                            DocSendStt operType = (DocSendStt)Convert.ToInt32(itemNakl.HeaderItems["OPERTYPE"]);

                            ZvitShared.Mechanics.FinKvtParseHelper.ParseFinKvt(parsedKvt, kvtInfo, kvt, Law);

                            // Runs only while DocRegDate is still unset after ParseFinKvt. The
                            // date comes from HDR_DT of the receipt's own header and the number
                            // from HDR_RevokeID. Once one receipt yields a parsable date, later
                            // receipts skip this block.
                            if (!kvtInfo.DocRegDate.HasValue && opKVTHeader.ParseBlock(itemNakl.Body, out KvtHeader))
                            {
                                string hdr_RegDate = opKVTHeader.GetValue(MailHeader.HeaderKeys.HDR_DT);
                                string hdr_RegNum = opKVTHeader.GetValue(MailHeader.HeaderKeys.HDR_RevokeID);

                                DateTime regDate;
                                if (DateTime.TryParseExact(hdr_RegDate, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out regDate))
                                    kvtInfo.DocRegDate = regDate;
                                if (!String.IsNullOrEmpty(hdr_RegNum))
                                    kvtInfo.DocRegNum = hdr_RegNum;
                            }
                            kvt.OperType = operType;
                            // A receipt counts as returned only when RETURNED is exactly "1".
                            // Returned receipts get status DeletedFromGov, all others OfGov.
                            kvt.IsReturned = itemNakl.HeaderItems.ContainsKey("RETURNED") && itemNakl.HeaderItems["RETURNED"] == "1";
                            kvt.IsFinKvt = isFinKvt;
                            kvt.NaklStatus = kvt.IsReturned ? NaklStatus.DeletedFromGov : NaklStatus.OfGov;
                            kvt.FileName = header.GetValue(MailHeader.HeaderKeys.HDR_FILENAME);
                        }
                    }

                    // Set only while the transport has no value yet, so the first invoice with
                    // signers wins for the rest of the container. The last signer in the list
                    // supplies the certificate, and it is stored only when conversion returns 0.
                    if (answTransport.NonStampSertInfo == null && opInfo != null && opInfo.Signers.Count > 0)
                    {
                        byte[] cert = opInfo.Signers[opInfo.Signers.Count - 1].Cert;
                        if (cert != null && UniCryptWrapper.UCL_Cert_GetExtStructB(cert, ref certInfo) == 0)
                        {
                            answTransport.NonStampSertInfo = certInfo;
                        }
                    }

                    // The signer list is null when parsing produced no opInfo. Duplicate detection
                    // uses the SameActOrNumAndDates rule, and the collected receipt packet goes
                    // along in kvtInfo.
                    long cardCode = ImportNalNakl(header, item.Body, parsedBody, (opInfo != null ? opInfo.Signers : null),
                        answTransport, header.GetValue(MailHeader.HeaderKeys.HDR_FILENAME),
                        msgWay, out docInfo, true, false, procmsg, printQuery, docID, GRPID, false, rcvPrt, nativeFields,
                        NaklCheckDuplicateOptions.SameActOrNumAndDates, form, kvtInfo, moveType);
                    // A positive card code means a new invoice was registered. Otherwise, an
                    // access-denied import error ends the whole method with -1, and items after
                    // this one are not processed.
                    if (cardCode > 0)
                        rcvPrt.AddOperation(cardCode);//імпорт нової накладної
                    else
                        if (docInfo != null && docInfo.pImpFilesIsError == 1 && docInfo.pImpFilesIsErrorAccessDenied)
                    {
                        // The undecrypted copy is saved only when a mail file was given and is not
                        // already flagged as not decrypted.
                        if (mf != null && !mf.NotDecrypted)//означає що це новий файл і накладну необходимо зберегти в папці neaccessfild
                            MELVILIAEnvironment.GetObject<IZMail>().SaveNotDecrypted(mf, _Ctx.FirmEDRPOU, _Ctx.FirmDept);
                        return -1;
                    }
                    // docInfo can be present even when no new card code was returned, and any
                    // operations it created are registered either way.
                    if (docInfo != null)
                    {
                        if (docInfo.CreatedOperations != null)
                            foreach (long _cardCode in docInfo.CreatedOperations)
                                rcvPrt.AddOperation(_cardCode);
                        // The packet is stored here only when the import did not save it and the
                        // document is not an archived duplicate. The third argument is therefore
                        // always false at this call.
                        if (!docInfo.PacketSaved && !docInfo.pImpFileArchivedDuplicate)
                            ReplacementRules.SavePacketData(kvtInfo, docInfo, docInfo.pImpFileArchivedDuplicate);

                    }
                    // The encryption certificate is saved for any positive card code, archived
                    // duplicates included. Sign images and attachments below are handled only for
                    // non-duplicates.
                    if (docInfo != null && docInfo.pImpFilesCardCode > 0)
                        ObjHelper.DocCryptCert.SaveDocCryptCert(docInfo.pImpFilesCardCode, answTransport.EncipherCert);

                    if (docInfo != null && docInfo.pImpFilesCardCode > 0 && !docInfo.pImpFileArchivedDuplicate)
                    {
                        long nCardCode = docInfo.pImpFilesCardCode;
                        bool isExcise = NaklFunction.IsExciseForm(_RepsIntf.GetFormCodeByCardCode(nCardCode));
                        List<RepSignImage> list = new List<RepSignImage>();
                        foreach (EDIMessage.MsgItem itemNakl in item.NestedItems)
                        {
                            if (itemNakl.Type == EDIMessage.MsgItemType.DOC_SIGN_IMAGE)
                            {
                                string TinSigner;
                                // SIGNSTATE and DRFO are required keys. The position comes from
                                // POS, falls back to SIGNERPOSNAME, and is an empty string when
                                // neither is present.
                                DocSignState signStt = (DocSignState)Convert.ToInt32(itemNakl.HeaderItems["SIGNSTATE"]);
                                TinSigner = itemNakl.HeaderItems["DRFO"];
                                string position;
                                if (!itemNakl.HeaderItems.TryGetValue("POS", out position) && !itemNakl.HeaderItems.TryGetValue("SIGNERPOSNAME", out position))
                                {
                                    position = string.Empty;
                                }
                                list.Add(new RepSignImage
                                {
                                    SignState = signStt,
                                    SignerDrfo = TinSigner,
                                    SignerPosName = position,
                                    Data = itemNakl.Body
                                });
                            }
                            else if (itemNakl.Type == EDIMessage.MsgItemType.DOC_ATTACHMENT && itemNakl.HeaderItems.ContainsKey("KIND") && itemNakl.HeaderItems["KIND"] == "D1")
                            {
                                // A D1 attachment is imported as a separate XML document under a
                                // fresh GUID name. A journal operation with status Accepted and
                                // the outer TINSRC is added only when the import returned a
                                // positive card and was not cancelled.
                                ZvitInterface.MessageParsingData.OpInfo attOpInfo;
                                byte[] attParsedBody = DocOpParser.ParseOpBlock(itemNakl.Body, (gcfg.InteropMode == PrgInteropMode.Win1251EventBase), out attOpInfo, true, false);
                                ZvitInterface.ZDocImpItem doc = ObjHelper.GetReps.ImportXMLDoc(Guid.NewGuid().ToString("N") + ".XML", attParsedBody, _Ctx.FirmCode, false, true, null, _Ctx.IdUser);
                                if (doc.pImpFilesCardCode > 0 && (int)doc.pImpFilesCancelled == 0)
                                {
                                    long newOperNumber = _RepsIntf.AddCardJournalOperWithSendStt(doc.pImpFilesCardCode, doc.pImpFilesFileName, OperFileType.Sent
                                        , DocSendStt.Accepted, "", itemNakl.Body, null, 2, header.GetValue(MailHeader.HeaderKeys.HDR_MivenoStructTINSRC), null, _Ctx.UserLogin, msgWay);
                                    ObjHelper.DocCryptCert.SaveDocCryptCert(doc.pImpFilesCardCode, answTransport.EncipherCert);
                                    rcvPrt.AddOperation(newOperNumber);
                                }
                            }
                        }
                        // Runs after the image list is built and before SaveDocSignImages, so the
                        // clearing and the saving apply to the same card in that order.
                        _RepsIntf.ClearReceivedImages(nCardCode);
                        List<UAExtCertInfo> docSigners = new List<UAExtCertInfo>();
                        // Each signer certificate is converted, and those whose conversion returns
                        // non-zero are dropped. docSigners can therefore be shorter than the
                        // signer list.
                        foreach (var s in opInfo.Signers)
                        {
                            if (UniCryptWrapper.UCL_Cert_GetExtStructB(s.Cert, ref certExtInfo) == 0)
                            {
                                docSigners.Add(certExtInfo);
                            }
                        }
                        _RepsIntf.SaveDocSignImages(_Ctx.FirmCode, nCardCode, list, docSigners, true, 1);
                    }
                }
                else if (item.Type == EDIMessage.MsgItemType.MIVENO_KVT)
                {
                    ZvitInterface.MessageParsingData.OpInfo opInfo;
                    byte[] parsedKVT = DocOpParser.ParseOpBlock(item.Body, (gcfg.InteropMode == PrgInteropMode.Win1251EventBase), out opInfo, true, false);
                    ZvitInterface.Doc.EDILikeRpl innerRpl = new ZvitInterface.Doc.EDILikeRpl();
                    // If the reply body cannot be loaded, the item is skipped without a log entry.
                    if (innerRpl.Load(parsedKVT))
                    {
                        // The document is searched by FileName across bundled and child
                        // organisation codes, which Union merges without duplicates. If none is
                        // found, the item is logged and skipped.
                        long docCardCode = _RTFIface.GetPrimaryDocCardCodeFromJrnByFileName(innerRpl.FileName, _Ctx.BundledOrgCodes.Union(_Ctx.ChildOrgCodes).ToList());
                        if (docCardCode <= 0)
                        {
                            Logger.LogWarning(className + "ImportFromEDIContainer", "Couldn't find document with FILENAME = " + innerRpl.FileName);
                            continue;
                        }
                        // Every case of the switch below overwrites this initial value, and the
                        // default case skips the item, so it never reaches the journal.
                        DocSendStt DocStatus = (DocSendStt)32767;
                        if (innerRpl.Status == null)
                        {
                            Logger.LogError(className + "ImportFromEDIContainer", "STATUS is EMPTY " + innerRpl.FileName);
                            continue;
                        }
                        // The status is trimmed and upper-cased before matching, so " revoked "
                        // matches REVOKED. The last two strings are the ones SendAnswerKVT writes.
                        switch (innerRpl.Status.Trim().ToUpper())
                        {
                            case "A":
                                DocStatus = DocSendStt.OfGovAccept;
                                break;
                            case "R":
                                DocStatus = DocSendStt.OfGovRefuse;
                                break;
                            case "D":
                                DocStatus = DocSendStt.OfGovDelivered;
                                break;
                            case "REVOKED":
                                DocStatus = DocSendStt.DeleteFromGov;
                                break;
                            case "REVOKESUCCESSFUL":
                                DocStatus = DocSendStt.NaklKVTReturn;
                                break;
                            case "REVOKEFAILED":
                                DocStatus = DocSendStt.NaklKVTRefuseReturn;
                                break;
                            default:
                                Logger.LogWarning(className + "ImportFromEDIContainer", "STATUS value is unknown: " + innerRpl.Status + " FILENAME: " + innerRpl.FileName);
                                continue;
                        }
                        // The value is read from HDR_DeclDate and is used only as an integer test
                        // below. A non-numeric value makes Convert.ToInt32 throw.
                        string hdr_Place = header.GetValue(MailHeader.HeaderKeys.HDR_DeclDate);
                        int status1, status2;
                        DocSendStt docSdoStt;
                        DFXchgCode? _xchgCodeRoot;

                        docSdoStt = this._RepsIntf.GetDocSTT(docCardCode);

                        _xchgCodeRoot = this._RepsIntf.GetCurXChgCode(docCardCode, _Ctx.FirmCode);
                        _NaklIntf.GetNaklSendStatuses(docCardCode, null, out status1, out status2);

                        // needOnlySendStt picks between two journal calls. When true,
                        // AddCardJournalOperWithSendStt runs and statuses and routes are updated.
                        // When false, AddCardJournalOper runs. It starts true for Boss or Head
                        // exchange codes or Normal moves, and the rules below adjust it in order,
                        // so later ones override earlier.
                        bool needOnlySendStt = _xchgCodeRoot == DFXchgCode.Boss || _xchgCodeRoot == DFXchgCode.Head
                            || moveType == DocMoveType.Normal;
                        bool skipKvt = false;
                        // Under the new SDO exchange, Secretary roots, and OfficeWorker roots with
                        // Normal moves, skip only Delivered receipts. Their SdoLastVer is still
                        // stored at the end.
                        if (this._Ctx.NewSdoXchg && (_xchgCodeRoot == DFXchgCode.Secretary
                            || (_xchgCodeRoot == DFXchgCode.OfficeWorker && moveType == DocMoveType.Normal)))
                        {
                            if (DocStatus == DocSendStt.OfGovDelivered)
                                skipKvt = true;
                        }

                        // A declaration date value of 0 sends Head roots to the full path.
                        if (!string.IsNullOrEmpty(hdr_Place) && (Convert.ToInt32(hdr_Place) == 0))
                        {
                            if (_xchgCodeRoot == DFXchgCode.Head)
                                needOnlySendStt = false;
                        }

                        // A Delivered receipt takes the full path unless the invoice is already
                        // Processed or the document is in MovingToCheckBoss.
                        if (needOnlySendStt && DocStatus == DocSendStt.OfGovDelivered && status2 != (int)NaklStatus.Processed && docSdoStt != DocSendStt.MovingToCheckBoss)
                            needOnlySendStt = false;

                        if (docSdoStt == DocSendStt.BelongedBillReqConfirm)
                            needOnlySendStt = false;

                        // Covering forms with status2 of 3 or 4 go back to the short path. The
                        // next block then restores the full path for a Delivered receipt while the
                        // document is in ArchiveToCheckBoss.
                        if (!needOnlySendStt && NaklFunction.IsCoveringForm(_RepsIntf.GetFormCodeByCardCode(docCardCode)))
                            if (status2 == 3 || status2 == 4)
                                needOnlySendStt = true;

                        if (NaklFunction.IsCoveringForm(_RepsIntf.GetFormCodeByCardCode(docCardCode)))
                        {
                            if (status2 == 3 || status2 == 4)
                            {
                                if (DocStatus == DocSendStt.OfGovDelivered && docSdoStt == DocSendStt.ArchiveToCheckBoss)
                                {
                                    needOnlySendStt = false;
                                }

                            }
                        }
                        // Only REVOKED maps to DeleteFromGov, so the second test holds whenever
                        // the first does. A revocation is accepted when status1 is not already
                        // revoked, OfGov or deleted. A refused revocation sends the Failed reply
                        // and skips journaling and the SDO version.
                        if (DocStatus == DocSendStt.DeleteFromGov && innerRpl.Status.Trim().ToUpper() == "REVOKED")
                        {
                            if (status1 != (int)NaklStatus.Revoked && status1 != (int)NaklStatus.RevokedSelf && status1 != (int)NaklStatus.OfGov && status1 != (int)NaklStatus.DeletedFromGov)
                            {
                                needOnlySendStt = true;
                                SendAnswerKVT(NaklKVTType.OK, docCardCode, header, answTransport);
                            }
                            else
                            {
                                SendAnswerKVT(NaklKVTType.Failed, docCardCode, header, answTransport);
                                continue;
                            }
                        }
                        // Revocation replies received under SdoOnly moves always take the full
                        // path.
                        if (DocStatus == DocSendStt.NaklKVTReturn || DocStatus == DocSendStt.NaklKVTRefuseReturn)
                        {
                            if (moveType == DocMoveType.SdoOnly)
                                needOnlySendStt = false;
                        }

                        // Only Delivered, Accept and Refuse change status2. Other statuses keep
                        // the value read by GetNaklSendStatuses, so the short path writes the
                        // current status back unchanged.
                        switch (DocStatus)
                        {
                            case DocSendStt.OfGovDelivered:
                                status2 = (int)ZvitInterface.NaklStatus.Delivered;
                                break;
                            case DocSendStt.OfGovAccept:
                                status2 = (int)NaklStatus.Accepted;
                                break;
                            case DocSendStt.OfGovRefuse:
                                status2 = (int)NaklStatus.Refused;
                                break;
                        }
                        DateTime nvD;
                        // The parse result is ignored. If HDR_DT is missing or malformed, nvD
                        // stays DateTime.MinValue and is still passed as the operation date.
                        DateTime.TryParseExact(header.GetValue(MailHeader.HeaderKeys.HDR_DT), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out nvD);
                        if (!skipKvt)
                        {
                            long lastOper;
                            if (needOnlySendStt)
                            {
                                // On the short path, an Accepted status moves the document to its
                                // next route. A refusal on a Security-speciality invoice ends the
                                // route.
                                lastOper = _RepsIntf.AddCardJournalOperWithSendStt(docCardCode, innerRpl.FileName, OperFileType.Sent
                                    , DocStatus, null, item.Body, null, 2, null, null, _Ctx.UserLogin, msgWay, null, nvD);
                                _NaklIntf.SetNaklSendStatus(docCardCode, null, (ZvitInterface.NaklStatus)status2);
                                if (status2 == (int)NaklStatus.Accepted)
                                    _RepsIntf.DFSwitchDocToNextRoute(docCardCode, SDoc.PrimaryDocument);
                                if (_NaklIntf.GetProcSpeciality(docCardCode) == NaklProcSpeciality.Security && DocStatus == DocSendStt.OfGovRefuse)
                                    _RepsIntf.DFSetRouteEnded(docCardCode);
                            }
                            else
                            {
                                // On the full path, a Delivered status does not overwrite the
                                // stored invoice status; every other status is written.
                                lastOper = _RepsIntf.AddCardJournalOper(docCardCode, innerRpl.FileName, OperFileType.Sent
                                    , DocStatus, null, item.Body, null, 2, null, null, _Ctx.UserLogin, msgWay, null, nvD);
                                if (status2 != (int)NaklStatus.Delivered)
                                    _NaklIntf.SetNaklSendStatus(docCardCode, null, (ZvitInterface.NaklStatus)status2);
                            }
                            rcvPrt.AddOperation(lastOper);
                        }
                        // The SDO version is stored for every item that reaches this point,
                        // including Delivered receipts skipped above.
                        if (header.SdoDocVer.HasValue && docCardCode > 0)
                            _RepsIntf.SetSdoLastVer(docCardCode,header.SdoDocVer.Value);

                    }
                }
            }
            // Reached after all items, including ones skipped by continue, so only an
            // access-denied import returns -1.
            return 0;
        }
    }
}
