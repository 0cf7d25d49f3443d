/*
 * Imports the items of a parsed EDI message into the local document store, one top-level item at a
 * time, as part of a partial class that also supplies _Ctx, _NewSdoXchg, _LockedFileNames,
 * className and ProcessWithUniCrypt. Document items (MIVENO_XML) are unwrapped layer by layer,
 * stripped of their signature and imported. Each is then reconciled with any earlier version of
 * the same document, journaled, and answered with a delivery receipt that is appended to answKvt.
 * Receipt items (MIVENO_KVT) are parsed into a status marker, matched to an existing card code and
 * recorded as a journal operation plus, under the rules below, a status change. Errors build up in
 * one StringBuilder, and the method returns null unless an early cancel fires or showMessage was
 * set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MELVILIA.Config;
using MELVILIA.Document.MetaInfo;
using ZvitShared.EDI;
using Resources = ZvitShared.Resource.ZvitSharedResource;
using static ZvitInterface.Mail.MailHeader;

#pragma warning disable 1591
#pragma warning disable 1587
#pragma warning disable 1570
#pragma warning disable 108
#pragma warning disable 109

namespace ZvitShared.MailFiltering.Filters
{
    public partial class RTFDocMailFilter : IMailProcessor
    {
        /// <summary>
        /// The shown returns give null when all items were handled or their errors were only
        /// logged, and give the error text on an early cancel or when showMessage is set. cardCode
        /// is overwritten per item, so the caller sees the last card code that was resolved, or -1
        /// if none was. cancelReason keeps the last cancel cause recorded. body feeds the outgoing
        /// signature row, docBody is stored with waiting revocations, and answKvt collects receipts
        /// for the caller to send.
        /// </summary>
        private string ImportFromEDIContainer(EDIMessage EDIMessage, ZvitInterface.Mail.MailHeader header, byte[] body, byte[] docBody,
            IMailReceivePrt mailProto, byte[] encipherCert, ZvitInterface.ExchangeMsgWay exchangeMsgWay, out long cardCode, List<MailAnswKvtData> answKvt,
            IMailAnswTransport mailAnswTransport, out ZvitInterface.DocImpCancelled cancelReason)
        {
            // Filled only at the very end from encipherCert, and used there for the partner
            // update.
            ZvitInterface.UniCrypt.UAExtCertInfo senderInfo = default;
            var config = ZvitInterface.ObjHelper.GetGlobalConfig;
            // Created lazily by every branch that reports a problem, so null at the end means no
            // item recorded an error.
            StringBuilder errMessage = null;
            // Decides the final outcome of accumulated errors: when true the text is returned to
            // the caller, otherwise it is only logged and the method returns null.
            bool showMessage = false;

            // A missing Kvt_Position header yields -1, meaning no route position; a non-numeric
            // value makes Int32.Parse throw FormatException before any item is touched. For
            // example "2" becomes 2, which becomes route position 3 for an incoming document
            // further down.
            int pKvtPosition = Int32.Parse(header.GetValue(HeaderKeys.Kvt_Position, "-1"));
            cardCode = -1;
            cancelReason = ZvitInterface.DocImpCancelled.NotCancelled;
            // A missing root or nested list cancels with DocProcessingItemError and returns the
            // text at once, before anything is imported or logged.
            if (EDIMessage == null || EDIMessage.MessageRoot == null || EDIMessage.MessageRoot.NestedItems == null)
            {
                cancelReason = ZvitInterface.DocImpCancelled.DocProcessingItemError;
                errMessage = new StringBuilder();
                errMessage.Append($"Помилка під час обробки елементу повідомлення ");
                return errMessage.ToString();
            }
            // An empty item list is treated as a caller error and thrown, not reported through the
            // return string.
            if (EDIMessage.MessageRoot.NestedItems.Count == 0)
                throw new InvalidOperationException("Message is empty");
            // A message whose single item is an ACTIONS block has nothing to import, so it returns
            // null and skips the partner certificate update at the end as well.
            if (EDIMessage.MessageRoot.NestedItems.Count == 1 && EDIMessage.MessageRoot.NestedItems[0].Type == EDIMessage.MsgItemType.ACTIONS)
                return null;

            // All header lookups here default to empty strings, so the equality tests in the
            // direction decision never compare against null.
            string senderEDRPOU = header.GetValue(HeaderKeys.SenderEDRPOU, String.Empty);
            string senderDepartmentName = header.GetValue(HeaderKeys.SenderDepartmentName, String.Empty);

            string receiverEDRPOU = header.GetValue(HeaderKeys.addresseeEDRPOU, String.Empty);
            string receiverDepartmentName = header.GetValue(HeaderKeys.addresseeDepartmentName, String.Empty);

            string fileCharcode = header.GetValue(HeaderKeys.CharCode, String.Empty);
            string guid = header.GetValue(HeaderKeys.OutId, String.Empty);

            // Direction is always Incoming unless _NewSdoXchg is on. When it is on: a known route
            // position with sender equal to addressee (EDRPOU and department) gives Incoming;
            // otherwise Outgoing only when the sender matches this firm's EDRPOU and department,
            // with a null FirmDept treated as empty. Example: no Kvt_Position, sender EDRPOU
            // equals FirmEDRPOU and both departments are empty, so the result is Outgoing.
            var DocMoveType = _NewSdoXchg ? (pKvtPosition > -1 && receiverEDRPOU == senderEDRPOU && receiverDepartmentName == senderDepartmentName ? ZvitInterface.DocMoveType.Incoming
                : ((String.Compare(senderEDRPOU, _Ctx.FirmEDRPOU) == 0) && (String.Compare(senderDepartmentName, _Ctx.FirmDept ?? String.Empty) == 0) ? ZvitInterface.DocMoveType.Outgoing : ZvitInterface.DocMoveType.Incoming)) : ZvitInterface.DocMoveType.Incoming;

            DateTime kvt_date;
            // The timestamp must match DateTimeFormat exactly under the invariant culture; any
            // other text falls back to the local current time. kvt_date is only used for the
            // receipt journal entry and for stored waiting revocations.
            if (!DateTime.TryParseExact(header.GetValue(HeaderKeys.Timestamp), this.DateTimeFormat, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out kvt_date))
                kvt_date = DateTime.Now;
            // Items are processed independently: continue moves on to the next item, while every
            // return inside the loop abandons all remaining items of the message.
            foreach (var item in EDIMessage.MessageRoot.NestedItems)
            {
                if (item.Type == EDIMessage.MsgItemType.MIVENO_XML)
                {
                    // The type is re-read after each successful unwrap, and the checks run in a
                    // fixed order: CONTENT_INFO, ZIP_ARCHIVE, LZMA, EDI_SERVICE. Each step only
                    // sees the type left by the step before it, so a layer that appears out of
                    // this order is not peeled.
                    var buff_type = ZvitInterface.UniCrypt.UniCryptWrapper.Buffer_GetType(item.Body);
                    if (buff_type == UniCrypt.VALRERELBuffType.CONTENT_INFO) // zPost transaction detected
                    {
                        var stub_header = new ZvitInterface.Mail.MailHeader();
                        // A result of 0 means the wrapper was removed; any other result leaves the
                        // body as is, so the later checks still see CONTENT_INFO and the body
                        // passes through unchanged.
                        var res = MessageParsing.DocOpParser.SkipZPostTrans(item.Body, out var zp_trans);
                        if (res == 0)
                        {
                            item.Body = zp_trans;
                            buff_type = ZvitInterface.UniCrypt.UniCryptWrapper.Buffer_GetType(item.Body);
                        }
                    }
                    if (buff_type == UniCrypt.VALRERELBuffType.ZIP_ARCHIVE)
                    {
                        var header_parser = new ZvitInterface.Mail.MailHeader();
                        // ParseBlock strips a leading mail header block. item.Body is replaced in
                        // place, so the journal entry written later for this item stores the
                        // unwrapped body, not the one received.
                        if (header_parser.ParseBlock(item.Body, out var modified_body))
                        {
                            item.Body = modified_body;
                            buff_type = ZvitInterface.UniCrypt.UniCryptWrapper.Buffer_GetType(item.Body);
                        }
                    }
                    if (buff_type == UniCrypt.VALRERELBuffType.COMPRESS_ZIP_LZMA)
                    {
                        // The body and its type are replaced only when unpacking reports success.
                        if (ZvitInterface.UniCrypt.ZipPacker.UnpackXmlLZMA(item.Body, out var remainder))
                        {
                            item.Body = remainder;
                            buff_type = ZvitInterface.UniCrypt.UniCryptWrapper.Buffer_GetType(item.Body);
                        }
                    }
                    if (buff_type == UniCrypt.VALRERELBuffType.EDI_SERVICE)
                    {
                        // The service payload is itself an EDI message. The first nested item of
                        // type MIVENO_XML, EDI_XML or GOV_XML becomes the body, and all other
                        // nested items are ignored.
                        var serv = new EDIMessage(item.Body);
                        if (serv.MessageRoot != null && serv.MessageRoot.NestedItems.Count > 0)
                        {
                            foreach (var nipp in serv.MessageRoot.NestedItems)
                            {
                                if (nipp.Type == EDIMessage.MsgItemType.MIVENO_XML
                                    || nipp.Type == EDIMessage.MsgItemType.EDI_XML
                                    || nipp.Type == EDIMessage.MsgItemType.GOV_XML)
                                {
                                    item.Body = nipp.Body;
                                    buff_type = ZvitInterface.UniCrypt.UniCryptWrapper.Buffer_GetType(item.Body);
                                    break;
                                }
                            }
                        }
                        // The LZMA unpack is tried again whether or not a nested payload was
                        // found, so a compressed payload inside the service envelope is also
                        // expanded.
                        if (ZvitInterface.UniCrypt.ZipPacker.UnpackXmlLZMA(item.Body, out var remainder))
                        {
                            item.Body = remainder;
                            buff_type = ZvitInterface.UniCrypt.UniCryptWrapper.Buffer_GetType(item.Body);
                        }
                    }

                    int hr;
                    // Unsigned content passes through unchanged with hr set to 0 and no signer
                    // list.
                    byte[] document_signing_part = item.Body;
                    List<ZvitInterface.UniCrypt.UAExtCertInfo> list_senderInfo = null;
                    if (buff_type == UniCrypt.VALRERELBuffType.SIGNATURE || buff_type == UniCrypt.VALRERELBuffType.SEALED_SIGNATURE || buff_type == UniCrypt.VALRERELBuffType.ENVELOPED_SIGNATURE)
                    {
                        // Returns a status code, the content inside the signature and the signer
                        // certificates; a non-zero code is handled below.
                        hr = ProcessWithUniCrypt(item.Body, out document_signing_part, out list_senderInfo, out _);
                    }
                    else
                        if (buff_type == UniCrypt.VALRERELBuffType.ADES_SIGNATURE)
                    {
                        List<byte[]> file_list;
                        // The CAdES path also yields the signed content and signer certificates;
                        // the separate file list is discarded.
                        hr = ZvitShared.Mechanics.Mailer.CadesSkipSign(item.Body, out document_signing_part, out file_list, out list_senderInfo);
                    }
                    else
                        hr = 0;
                    // A crypto failure is both appended and logged. Untrusted certificates and
                    // revoked certificates cancel the whole message at once with their own
                    // reasons; any other code skips only this item, and since showMessage is not
                    // set its text is only logged unless another step asks for display.
                    if (hr != 0)
                    {
                        if (errMessage == null)
                        {
                            errMessage = new StringBuilder();
                        }

                        errMessage.AppendLine($"Криптографічна помилка розбору контейнера {header.GetValue(HeaderKeys.OrigFileName)}: {(ZvitInterface.UniCrypt.CryptErrors)hr}");
                        MELVILIA.Config.Logger.LogError($"Криптографічна помилка розбору контейнера {header.GetValue(HeaderKeys.OrigFileName)}: {(ZvitInterface.UniCrypt.CryptErrors)hr}");

                        if (hr == (int)ZvitInterface.UniCrypt.CryptErrors.CRCERR_CRYPT_CERT_NOT_TRUSTED)
                        {
                            cancelReason = ZvitInterface.DocImpCancelled.SignLoadCertUnableToBuildChain;
                            return errMessage?.ToString();
                        }
                        else if (hr == (int)ZvitInterface.UniCrypt.CryptErrors.CRCERR_CERT_REVOKED)
                        {
                            cancelReason = ZvitInterface.DocImpCancelled.SignRevoked;
                            return errMessage?.ToString();
                        }
                        continue;
                    }

                    // A missing GRPID leaves grpid null, and an empty value is also turned into
                    // null, so the import only ever receives a real group id or null.
                    item.HeaderItems.TryGetValue("GRPID", out string grpid);
                    if (grpid == string.Empty)
                        grpid = null;

                    // Imports the unwrapped content with duplicates allowed (TypeImpDup.Yes) and
                    // CRL checking on. Only the first returned item is examined from here on, even
                    // if more are returned.
                    List<ZvitInterface.ZDocImpItem> ImpItems = ZvitInterface.ObjHelper.GetReps.ImportUNIXMLDoc(header.GetValue(HeaderKeys.OrigFileName), document_signing_part, null, _Ctx.FirmCode, false, false, null, _Ctx.IdUser, DocMoveType,
                        true, false, attoutlist: null, forceDocProcess: false, typeImpDup: ZvitInterface.TypeImpDup.Yes, orgs_new_kod: -1, orgd_new_kod: -1,
                        addKeystoHeader: false, crlcheck: true, Grpid: grpid, RecipientPortalId: null, IsDeleted: false,
                        replacement_attoutlist: null, usr_org_dept_cod: _Ctx.FirmEDRPOU);
                    // A null or empty result is logged and appended but does not set showMessage,
                    // so on its own it does not reach the caller.
                    if (ImpItems == null || ImpItems.Count == 0)
                    {
                        MELVILIA.Config.Logger.LogError(className + "ImportFromEDIContainer", "ImpItems are empty, filename = " + header.GetValue(HeaderKeys.OrigFileName));
                        if (errMessage == null)
                            errMessage = new StringBuilder();
                        errMessage.AppendLine("Помилка прийому документа: невідома помилка");
                    }
                    else
                    {
                        // Any of an import error, a cancel flag or a card code of zero or less
                        // marks the import as failed. cancelReason is taken from the import
                        // result, and a non-empty ErrorList overrides it with FileLoadError. The
                        // diagnostic block lists file name, errors, reason, both EDRPOUs, charcode
                        // and guid, and goes to both the log and the error text.
                        if (ImpItems[0].HasError || ImpItems[0].pImpFilesCancelled != ZvitInterface.DocImpCancelled.NotCancelled || ImpItems[0].pImpFilesCardCode <= 0)
                        {
                            cancelReason = ImpItems[0].pImpFilesCancelled;
                            StringBuilder fileInfo = new StringBuilder();
                            fileInfo.AppendLine(header.GetValue(HeaderKeys.OrigFileName));
                            if (ImpItems[0].ErrorList != null)
                            {
                                if (ImpItems[0].ErrorList.Count > 0)
                                    cancelReason = ZvitInterface.DocImpCancelled.FileLoadError;
                                foreach (string s in ImpItems[0].ErrorList)
                                    fileInfo.AppendLine(s);
                            }
                            fileInfo.Append("Cancelled, reason: "); fileInfo.Append(cancelReason); fileInfo.AppendLine();
                            fileInfo.AppendLine("Sender EDRPOU:" + senderEDRPOU);
                            fileInfo.AppendLine("Receiver EDRPOU:" + receiverEDRPOU);
                            fileInfo.AppendLine("Charcode:" + fileCharcode);
                            fileInfo.AppendLine("Guid:" + guid);
                            MELVILIA.Config.Logger.LogError(className + "ImportFromEDIContainer", "While importing " + fileInfo?.ToString());
                            if (errMessage == null)
                                errMessage = new StringBuilder();
                            errMessage.AppendLine("Помилка прийому документа:");
                            errMessage.AppendLine();
                            errMessage.Append(fileInfo);
                        }

                        var reps = ZvitInterface.ObjHelper.GetReps;

                        // Without a positive card code nothing else is done for this item; the
                        // error becomes visible to the caller and the loop moves on.
                        if (ImpItems[0].pImpFilesCardCode <= 0)
                        {
                            showMessage = true;
                        }
                        else
                        {
                            // The transport's encipher certificate is stored against the newly
                            // imported card.
                            ZvitInterface.ObjHelper.DocCryptCert.SaveDocCryptCert(ImpItems[0].pImpFilesCardCode, mailAnswTransport.EncipherCert);

                            // The out value starts as the imported card; for a multisided document
                            // it is swapped to the earlier card below.
                            cardCode = ImpItems[0].pImpFilesCardCode;
                            String docCharCode = null;
                            String DocumentName = null;
                            String DocId = ImpItems[0].DocId;
                            String DocNum = null;

                            Int64 prevCardCode = -1;
                            bool isSDO = false;

                            // The multisided (SDO) check runs only for an import without errors;
                            // otherwise isSDO stays false and the earlier-version search uses the
                            // document id.
                            if (!ImpItems[0].HasError)
                            {
                                isSDO = ZvitShared.Helpers.RTFDocMailFilterHelper.IsTemplateMultisided(cardCode, _Ctx.IdUser);
                            }

                            Int32 pCurrentRoutePosition = -1;
                            // For an incoming document the route position is the receipt position
                            // plus one; for outgoing it stays as is. Example: Kvt_Position 2 gives
                            // 3 for Incoming and 2 for Outgoing; with no position it remains -1.
                            if (pKvtPosition > -1)
                            {
                                pCurrentRoutePosition = DocMoveType == ZvitInterface.DocMoveType.Incoming ? pKvtPosition + 1 : pKvtPosition;
                            }

                            if (isSDO == true)
                            {
                                // For multisided documents the earlier version is found by the
                                // original file name.
                                prevCardCode = ZvitInterface.ObjHelper.GetRTFs.GeCardcodeByFilename(header.GetValue(HeaderKeys.OrigFileName), _Ctx.FirmCode);
                                if (prevCardCode > 0)
                                {
                                    var pSdoLastVersion = ZvitInterface.ObjHelper.GetReps.GetSdoLastVer(prevCardCode);
                                    var pMailSdoVersion = Int64.Parse(header.GetValue(HeaderKeys.Sdo_Version, "-1"));
                                    // A missing Sdo_Version header counts as -1. Example: mail
                                    // version 3 against a stored last version 5 on an incoming
                                    // document, so the fresh import is deleted and the item is
                                    // skipped.
                                    if (DocMoveType == ZvitInterface.DocMoveType.Incoming && pMailSdoVersion < pSdoLastVersion)
                                    {
                                        reps.DeleteDocumentIgnoringBlocking(cardCode);
                                        continue;
                                    }

                                    // The route position already stored on the freshly imported
                                    // card wins when it is larger than the one taken from the
                                    // header.
                                    var currentRoutePosition = ZvitInterface.ObjHelper.GetRTFs.GetCurrentPosition(cardCode);
                                    if (currentRoutePosition > pCurrentRoutePosition)
                                    {
                                        pCurrentRoutePosition = currentRoutePosition;
                                    }

                                    // The earlier card keeps its identity: the fresh import is
                                    // deleted, the earlier card's signatures are removed, and
                                    // ImpItems[0] is repointed so that saving, journaling and the
                                    // receipt below all act on the earlier card.
                                    long importedCardCode = cardCode;
                                    cardCode = prevCardCode;
                                    prevCardCode = importedCardCode;
                                    reps.DeleteDocumentIgnoringBlocking(prevCardCode);
                                    reps.DeleteDocSign(null, cardCode);
                                    ImpItems[0].pImpFilesCardCode = cardCode;

                                    // Walking backwards keeps RemoveAt from shifting items that
                                    // have not been visited yet. Dropping DOC_ATTACHMENT items
                                    // means the additional-items import below does not add
                                    // attachments to the reused card.
                                    for (int i = item.NestedItems.Count - 1; i >= 0; i--)
                                    {
                                        if (item.NestedItems[i].Type == EDIMessage.MsgItemType.DOC_ATTACHMENT)
                                            item.NestedItems.RemoveAt(i);
                                    }
                                }
                            }
                            else
                            {
                                // Non-multisided documents look for an earlier version by document
                                // id; under the new exchange an outgoing copy falls back to a
                                // lookup by file name.
                                prevCardCode = ZvitInterface.ObjHelper.GetRTFs.GetCardCodeByOUTID(DocId, _Ctx.FirmCode);
                                if (_NewSdoXchg && prevCardCode <= 0 && DocMoveType == ZvitInterface.DocMoveType.Outgoing)
                                {
                                    prevCardCode = ZvitInterface.ObjHelper.GetRTFs.GeCardcodeByFilename(header.GetValue(HeaderKeys.OrigFileName), _Ctx.FirmCode);
                                }
                            }

                            // Replacing an earlier version happens only for non-multisided
                            // documents.
                            if (isSDO == false && prevCardCode > 0)
                            {
                                var oldDocSttCheck = reps.GetDocSTT(prevCardCode);
                                bool isRevocationProcessed = false;
                                // Revocations are honoured only when the earlier version is
                                // Received or Refused. Without a version header the earlier
                                // document is deleted; with one it must be strictly newer.
                                // Example: stored version 4, header "4", so nothing is deleted;
                                // header "5", so it is deleted. Either way the normal replacement
                                // step is skipped. A non-numeric header makes Convert.ToInt64
                                // throw.
                                if (oldDocSttCheck == ZvitInterface.DocSendStt.Received || oldDocSttCheck == ZvitInterface.DocSendStt.Refused)
                                {
                                    if (header.HdrKvtDocType == ZvitInterface.Mail.MailHeader.KvtDocType.Revocation)
                                    {
                                        var curSignVer = reps.GetDocSignVer(prevCardCode);
                                        var impSignVer = header.GetValue(HeaderKeys.Revocation_DocSignVersion);
                                        bool isCorrectVer = true;
                                        if (!String.IsNullOrEmpty(impSignVer))
                                        {
                                            var impSignVerInt = Convert.ToInt64(impSignVer);
                                            if (impSignVerInt <= curSignVer) isCorrectVer = false;
                                        }
                                        if (isCorrectVer)
                                        {
                                            reps.DeleteDocument(prevCardCode);
                                        }
                                        isRevocationProcessed = true;
                                    }
                                }

                                // New exchange: replace when the header has no version or a
                                // strictly greater one. Old exchange: replace when the earlier
                                // status is Received, Refused or Sent, regardless of version.
                                if (!isRevocationProcessed)
                                {
                                    var curSignVersion = reps.GetDocSignVer(prevCardCode);
                                    var impSignVersion = header.GetValue(HeaderKeys.Revocation_DocSignVersion);
                                    bool isCorrectVersion = false;
                                    if (_NewSdoXchg)
                                    {
                                        isCorrectVersion = String.IsNullOrEmpty(impSignVersion) || Convert.ToInt64(impSignVersion) > curSignVersion;
                                    }
                                    else if (!_NewSdoXchg)
                                    {
                                        isCorrectVersion = oldDocSttCheck == ZvitInterface.DocSendStt.Received || oldDocSttCheck == ZvitInterface.DocSendStt.Refused || oldDocSttCheck == ZvitInterface.DocSendStt.Sent;
                                    }

                                    if (isCorrectVersion)
                                    {
                                        string openingUser = null;
                                        Guid blockedId;
                                        bool isOpened;
                                        // In the network setup a document counts as open when a
                                        // blocking resource id exists for it; otherwise the local
                                        // check also returns the name of the user who has it open.
                                        if (ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization)
                                        {
                                            blockedId = ZvitInterface.ObjHelper.GetBlockedResource.GetDocResourceID(prevCardCode);
                                            isOpened = blockedId != Guid.Empty;
                                        }
                                        else
                                        {
                                            blockedId = Guid.Empty;
                                            isOpened = reps.IsDocumentOpened(prevCardCode, out openingUser);
                                        }

                                        // An open earlier version stops the whole message with
                                        // DocBlocked. The fresh import is deleted, and unless the
                                        // message is isolated, its upper-cased file name is added
                                        // once to the shared _LockedFileNames under lock. No later
                                        // items are processed.
                                        if (isOpened)
                                        {
                                            var curVerDoc = MELVILIAEnvironment.GetObject<ZvitInterface.RTFDoc.IRTFs>()
                                                .FillPrimaryDocInfo(prevCardCode);
                                            var uInfo = ZvitInterface.ObjHelper.GetBlockedResource.GetUserInfo(blockedId);

                                            if (errMessage == null)
                                                errMessage = new StringBuilder();
                                            errMessage.AppendLine("Повідомлення заблоковано.");
                                            // Shows the document name, number and date as
                                            // dd.MM.yyyy, with each part empty when the lookup
                                            // found nothing.
                                            errMessage.AppendLine((curVerDoc?.DocName ?? String.Empty) + " №" + (curVerDoc?.DocNum ?? String.Empty) + " " + (curVerDoc?.DocDate?.ToString("dd.MM.yyyy") ?? String.Empty));
                                            if (!String.IsNullOrEmpty(openingUser))
                                                errMessage.AppendLine("Відкрито користувачем " + openingUser);
                                            else if (blockedId != Guid.Empty)
                                                errMessage.AppendLine($"(користувач '{uInfo?.userLogin ?? String.Empty}', станція '{uInfo?.computerName ?? String.Empty}')");
                                            errMessage.AppendLine("Закрийте документ та повторіть отримання повідомлень.");

                                            cancelReason = ZvitInterface.DocImpCancelled.DocBlocked;
                                            reps.DeleteDocument(cardCode);
                                            if (mailAnswTransport.IsolatedMessage == null)
                                            {
                                                lock (_LockedFileNames)
                                                {
                                                    if (!_LockedFileNames.Contains(header.GetValue(HeaderKeys.OrigFileName).ToUpper()))
                                                        _LockedFileNames.Add(header.GetValue(HeaderKeys.OrigFileName).ToUpper());
                                                }
                                            }
                                            return errMessage.ToString();
                                        }

                                        try
                                        {
                                            // Journal entries are moved from the earlier card to
                                            // the new one when the earlier was Sent or the copy is
                                            // outgoing, and then the earlier card is deleted. A
                                            // failure here is shown to the caller, but the import
                                            // continues with the new card.
                                            if (oldDocSttCheck == ZvitInterface.DocSendStt.Sent || DocMoveType == ZvitInterface.DocMoveType.Outgoing)
                                            {
                                                reps.UpdateCardCodeInCardjournaloper(prevCardCode, cardCode);
                                            }
                                            reps.DeleteDocument(prevCardCode);
                                        }
                                        catch (Exception ex)
                                        {
                                            MELVILIA.Config.Logger.LogError(className + "ImportFromEDIContainer", "Replacing previous document version failed: " + ex.Message);
                                            if (errMessage == null)
                                                errMessage = new StringBuilder();
                                            errMessage.AppendLine("Помилка заміни попередньої версії документа: " + ex.Message);
                                            showMessage = true;
                                        }
                                    }
                                }
                            }


                            // An import that reported errors is not saved, journaled or answered;
                            // it only makes the error text visible.
                            if (ImpItems[0].HasError)
                                showMessage = true;
                            else
                            {
                                // The encipher certificate is saved again here, against the card
                                // chosen by now, which is the earlier card after a multisided
                                // swap.
                                ZvitInterface.ObjHelper.DocCryptCert.SaveDocCryptCert(ImpItems[0].pImpFilesCardCode, mailAnswTransport.EncipherCert);
                                // The opened document is always disposed by the finally block. A
                                // non-zero FormCode throws out of the whole method after disposal,
                                // and scripts are disabled before any field is read or written.
                                ZvitInterface.ZDocumentImplData RTFDoc = reps.OpenDocument(ImpItems[0].pImpFilesCardCode);
                                ZvitInterface.SDoc pTypeD;
                                try
                                {
                                    if (RTFDoc.FormCode != 0)
                                        throw new Exception("Document, other than an RTF-based cannot be processed by current item");
                                    var visDoc = RTFDoc.GetDocumentInstance();
                                    if (visDoc.Script != null)
                                        visDoc.Script.isScriptAllow = false;

                                    ZvitInterface.RTFDoc.ZRTFTemplateImplData RTFTemplate = (ZvitInterface.RTFDoc.ZRTFTemplateImplData)RTFDoc.FTmpl;
                                    string doc_id = visDoc.GetStringValue("OUTID");
                                    // A negative template document type means the type has to be
                                    // looked up from the stored card instead.
                                    if (RTFTemplate.SDocType < 0)
                                        pTypeD = ZvitInterface.ObjHelper.GetRTFs.GetSDocType(ImpItems[0].pImpFilesCardCode);
                                    else
                                        pTypeD = (ZvitInterface.SDoc)RTFTemplate.SDocType;

                                    // The route starts from the direction, but when the document's
                                    // own OUTID matches a stored card (outgoing searched first,
                                    // then incoming) that card's route is used and a version
                                    // reference to it is stored in MODUSER.
                                    var doc_route = DocMoveType == ZvitInterface.DocMoveType.Outgoing ? ZvitInterface.RTFDoc.RTFDocRoute.OUT : ZvitInterface.RTFDoc.RTFDocRoute.IN;
                                    if (!String.IsNullOrEmpty(doc_id))
                                    {
                                        long input_cardcode = reps.GetCardCodeByDocId(doc_id, ZvitInterface.DocMoveType.Outgoing, _Ctx.FirmCode);
                                        if (input_cardcode <= 0)
                                        {
                                            input_cardcode = reps.GetCardCodeByDocId(doc_id, ZvitInterface.DocMoveType.Incoming, _Ctx.FirmCode);
                                        }
                                        if (input_cardcode > 0)
                                        {
                                            doc_route = ZvitInterface.ObjHelper.GetRTFs.GetDocRouteByCardCode(input_cardcode);
                                            RTFDoc.FCardData.MODUSER = ZvitInterface.ObjHelper.GetRTFs.CreateVerRef(input_cardcode, RTFDoc.FCardCode, true);
                                        }
                                    }
                                    // The route is written to both the card row and the document
                                    // field; the route position is written only when it is known.
                                    RTFTemplate.TmplDS.RDCARD[0].ROUTE = (short)doc_route;
                                    if (pCurrentRoutePosition > -1)
                                    {
                                        RTFTemplate.TmplDS.RDCARD[0].ROUTEPOSITION = pCurrentRoutePosition;
                                    }
                                    visDoc.SetValue("ROUTE", (int)doc_route);
                                    visDoc.SetValue("OUTID", DocId);


                                    // FIRM_DEPT is set from the recipient department only when the
                                    // document has that field and either has no FIRM_EDRPOU field
                                    // or its FIRM_EDRPOU equals the recipient EDRPOU from the
                                    // header.
                                    PropertyInfo p_o_dept = visDoc.GetPropertyInfoByName("FIRM_DEPT");
                                    PropertyInfo p_o_edrpou = visDoc.GetPropertyInfoByName("FIRM_EDRPOU");
                                    if (p_o_dept != null)
                                    {
                                        if (p_o_edrpou == null || String.Compare(header.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.recipientEDRPOU), visDoc.GetStringValue(p_o_edrpou)) == 0)
                                        {
                                            visDoc.SetValue(p_o_dept, header.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.RecipientDepartmentName));
                                        }
                                    }

                                    // OUTID is written to the card row as well as the document
                                    // field before SaveDocument persists both.
                                    RTFTemplate.TmplDS.RDCARD[0].OUTID = DocId;
                                    RTFDoc.SaveDocument(reps);

                                    // Charcode, number and name are read while the document is
                                    // still open, because the receipt text and XML built later
                                    // need them after disposal.
                                    docCharCode = RTFTemplate.TmplDS.RDCARD[0].CHARCODE;
                                    if (!RTFTemplate.TmplDS.RDCARD[0].IsNUMNull())
                                        DocNum = RTFTemplate.TmplDS.RDCARD[0].NUM;
                                    DocumentName = RTFDoc.FDocumentName;
                                }
                                finally
                                {
                                    RTFDoc?.Dispose();
                                }

                                // For this firm's own outgoing copy under the new exchange, a
                                // signature row is built from the raw received body, and the
                                // signer whose certificate matches the firm EDRPOU is recorded.
                                if (_NewSdoXchg && DocMoveType == ZvitInterface.DocMoveType.Outgoing)
                                {
                                    var DocSign = ZvitShared.Helpers.SignHelper.CreateDocSignFromMail(_Ctx.FirmCode, ImpItems[0].pImpFilesCardCode, header.GetValue(HeaderKeys.OrigFileName).ToUpper(), pTypeD, body, list_senderInfo);
                                    reps.SaveDocSignRow(DocSign);

                                    if (list_senderInfo != null && list_senderInfo.Count > 0)
                                    {
                                        var senderCert = ZvitShared.Helpers.SignHelper.GetDocSignerCert(list_senderInfo, _Ctx.FirmEDRPOU);
                                        if (senderCert != null)
                                        {
                                            reps.SaveDocSigner(ImpItems[0].pImpFilesCardCode, senderCert.Value.Name, false);
                                        }
                                    }
                                }

                                // The nested list is reversed in place on the item before it is
                                // handed to the additional-items import.
                                item.NestedItems.Reverse();

                                try
                                {
                                    // Item-level format errors are caught. A DOC_IMAGE error also
                                    // cancels with DocProcessingItemError, while other types are
                                    // reported with their type name, and both make the text
                                    // visible. Any other exception propagates out of the method.
                                    ImportAdditionalItems(ImpItems[0].pImpFilesCardCode, header.GetValue(HeaderKeys.OrigFileName).ToUpper(), pTypeD, list_senderInfo,
                                        item.NestedItems, true, DocMoveType, pKvtPosition);
                                }
                                catch (EDIMessageItemIncorrectException e)
                                {
                                    if (errMessage == null)
                                        errMessage = new StringBuilder();
                                    else
                                        errMessage.AppendLine();

                                    if (e.Type == EDIMessage.MsgItemType.DOC_IMAGE)
                                    {
                                        cancelReason = ZvitInterface.DocImpCancelled.DocProcessingItemError;
                                        errMessage.Append(e.Message);
                                    }
                                    else
                                    {
                                        errMessage.Append("Помилка під час обробки елементу повідомлення ");
                                        errMessage.Append(e.Type);
                                        errMessage.AppendLine(":");
                                        errMessage.AppendLine(e.Message);

                                    }

                                    showMessage = true;
                                }

                                // The ENDPROCESS marker sets RouteInterrupt and adds
                                // DocRouteTerminated to the header before it is serialized just
                                // below, so the flag is part of the stored journal block.
                                if (item.HeaderItems.ContainsKey("ENDPROCESS"))
                                {
                                    reps.SaveDocSTT(ImpItems[0].pImpFilesCardCode, (int)ZvitInterface.DocSendStt.RouteInterrupt);
                                    header.Add(HeaderKeys.DocRouteTerminated, "1");
                                }
                                var subHeader = header.GetBlock();
                                // The journal entry stores the serialized header followed by the
                                // unwrapped body, with status Received for incoming and Sent for
                                // outgoing.
                                long operCode =
                                    ZvitInterface.ObjHelper.GetReps.AddCardJournalOperWithSendStt(
                                        ImpItems[0].pImpFilesCardCode,
                                        header.GetValue(HeaderKeys.OrigFileName),
                                        ZvitInterface.OperFileType.WMF,
                                        DocMoveType == ZvitInterface.DocMoveType.Incoming
                                            ? ZvitInterface.DocSendStt.Received
                                            : ZvitInterface.DocSendStt.Sent, null,
                                        ZvitInterface.ZDocImpItem.ConcatenateBlocks(new byte[][] { subHeader, item.Body }),
                                        null, 2, null, null, _Ctx.UserLogin, exchangeMsgWay);
                                string partnerEDRPOU;
                                string partnerName;
                                // The journal partner is the sender for incoming documents and the
                                // addressee for outgoing ones.
                                if (DocMoveType == ZvitInterface.DocMoveType.Incoming)
                                {
                                    partnerEDRPOU = header.GetValue(HeaderKeys.SenderEDRPOU);
                                    partnerName = header.GetValue(HeaderKeys.SenderDepartmentName);
                                }
                                else
                                {
                                    partnerEDRPOU = header.GetValue(HeaderKeys.addresseeEDRPOU);
                                    partnerName = header.GetValue(HeaderKeys.addresseeDepartmentName);
                                }
                                ZvitInterface.ObjHelper.GetReps.UpdateCardJrnOperPartnerData(operCode, partnerName, partnerEDRPOU);

                                // The operation is registered with the receiving protocol object.
                                mailProto.AddOperation(operCode);

                                // Only incoming documents are answered: a delivery receipt with
                                // status "D" carrying the charcode, number and creation date is
                                // wrapped as a MIVENO_KVT item.
                                if (DocMoveType == ZvitInterface.DocMoveType.Incoming)
                                {
                                    //send EDI for outcoming
                                    string send_msg = string.Format(ZvitShared.Resource.DocResource.DocKvt1, header.GetValue(HeaderKeys.SenderEDRPOU),
                                                                    header.GetValue(HeaderKeys.SenderAuthorName), header.GetValue(HeaderKeys.SenderAuthorEmail), _Ctx.FirmEDRPOU,
                                                                    _Ctx.FirmName, header.GetValue(HeaderKeys.SendTime), System.DateTime.Now.ToShortDateString(), System.DateTime.Now.ToShortTimeString(),
                                                                    docCharCode, DocumentName);
                                    var docBlock = new EDIMessage.MsgItem(EDIMessage.MsgItemType.MIVENO_KVT);
                                    var docToXML = new ZvitInterface.Doc.EDILikeRpl();
                                    docToXML.RplMessage = send_msg;

                                    if (item.HeaderItems.ContainsKey("DOCID"))
                                        docToXML.OutId = item.HeaderItems["DOCID"];

                                    docToXML.Status = "D";
                                    docToXML.Charcode = docCharCode;
                                    docToXML.Num = DocNum;
                                    docToXML.CreateDate = ImpItems[0].pImpFilesCreateDate;
                                    docBlock.Body = docToXML.ToArray();
                                    EDIMessage message = new EDIMessage(docBlock);

                                    // The receipt header reverses the roles: the original
                                    // addressee EDRPOU becomes the sender, and the department is
                                    // set only when the addressee department is not empty.
                                    ZvitInterface.Mail.MailHeader outHeader = new ZvitInterface.Mail.MailHeader(false, config.InteropMode == ZvitInterface.PrgInteropMode.SuperBank);
                                    outHeader.HdrKvtDocType = ZvitInterface.Mail.MailHeader.KvtDocType.SignedReceived; //"TSIC";
                                    outHeader.SetValue(HeaderKeys.OrigFileName, header.GetValue(HeaderKeys.OrigFileName));
                                    outHeader.SetValue(HeaderKeys.Subject, ZvitShared.Resource.ZvitSharedResource.SubjectReceived);
                                    outHeader.SetValue(HeaderKeys.KVTTYPE, 0);
                                    outHeader.SetValue(HeaderKeys.SenderEDRPOU, header.GetValue(HeaderKeys.addresseeEDRPOU));
                                    string send_recipientAddresseeDepartmentName = header.GetValue(HeaderKeys.addresseeDepartmentName);
                                    if (!String.IsNullOrEmpty(send_recipientAddresseeDepartmentName))
                                        outHeader.SetValue(HeaderKeys.SenderDepartmentName, send_recipientAddresseeDepartmentName);
                                    var message_block = message.ToBlock();
                                    var subheader_block = outHeader.GetBlock();

                                    byte[] sacroBlock = null;
                                    // The receipt goes to the sender author's address under a
                                    // fresh GUID file name, 32 upper-case hex digits plus ".XML",
                                    // and is only queued in answKvt, not sent here.
                                    string receiver = header.GetValue(HeaderKeys.SenderAuthorEmail);
                                    Guid fileGuid = Guid.NewGuid();
                                    string filename = fileGuid.ToString("N").ToUpper() + ".XML";
                                    sacroBlock = ZvitInterface.ZDocImpItem.ConcatenateBlocks(new byte[][] { subheader_block, message_block });
                                    answKvt.Add(new MailAnswKvtData()
                                    {
                                        EMail = receiver,
                                        FileName = filename,
                                        Data = sacroBlock,
                                        Subject = ZvitShared.Resource.ZvitSharedResource.SubjectReceived,
                                        AddrType = ZvitInterface.MailAddrType.Main,
                                        Multisided = isSDO,
                                        CardCode = ImpItems[0].pImpFilesCardCode,
                                        SendStt = ZvitInterface.DocSendStt.Received
                                    });
                                }

                                // The pattern match accepts only a non-null, non-empty string
                                // before storing it as the portal code.
                                if (header.GetValue(HeaderKeys.RCARDCODE) is string portalCode && !String.IsNullOrEmpty(portalCode))
                                {
                                    reps.SetPortalCode(ImpItems[0].pImpFilesCardCode, portalCode);
                                }
                                //Проверяем ждущий revocation-MSG
                                DataTable revWaitingTable = reps.GetRevocation(_Ctx.FirmCode, header.GetValue(HeaderKeys.OrigFileName));
                                // Only the first waiting revocation row is replayed, by parsing
                                // its stored header and running this same method recursively with
                                // the shared answKvt. The row is dropped when the replay returns
                                // null, which also happens when the stored header cannot be
                                // parsed, since revRes then stays null.
                                if (revWaitingTable != null && revWaitingTable.Rows.Count > 0)
                                {
                                    var curHeader = new ZvitInterface.Mail.MailHeader();
                                    DateTime replyDateTime = Convert.ToDateTime(revWaitingTable.Rows[0]["RCVTIME"]);
                                    byte[] kvtBody = (byte[])revWaitingTable.Rows[0]["RPLBODY"];
                                    string revRes = null;
                                    if (curHeader.ParseBlock(kvtBody, out var curKvtBody))
                                    {
                                        var curMessage = new EDIMessage(curKvtBody);
                                        long resCardCode;
                                        ZvitInterface.DocImpCancelled resCancelReason;
                                        revRes = ImportFromEDIContainer(curMessage, curHeader, curKvtBody, curKvtBody, mailProto, encipherCert, exchangeMsgWay,
                                            out resCardCode, answKvt, mailAnswTransport, out resCancelReason);
                                    }

                                    if (revRes == null)
                                        reps.DropRevocation(_Ctx.FirmCode, header.GetValue(HeaderKeys.OrigFileName));
                                }
                                // The import result's own direction, not the one computed at the
                                // top, decides whether a PDF export runs.
                                if (ImpItems[0].pDocMoveType == ZvitInterface.DocMoveType.Outgoing)
                                {
                                    ZvitShared.Mechanics.PDFExport.ExportDocumentFromMailFilter(_Ctx, ImpItems[0].pImpFilesCardCode);
                                }
                            }
                        }
                    }
                }
                else if (item.Type == EDIMessage.MsgItemType.MIVENO_KVT)
                {

                    ZvitInterface.MessageParsingData.OpInfo opInfo;
                    // Revocation checks by CRL and OCSP are both off for receipt parsing.
                    ZvitInterface.SignCheckParams signCheckParams = new ZvitInterface.SignCheckParams() { CheckByCRL = false, CheckByOCSP = false };
                    byte[] kvt;
                    try
                    {
                        // Returns the receipt payload and fills opInfo; the size hint is passed as
                        // 0.
                        kvt = ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(
                            buff: item.Body,
                            isWeldanix: config.InteropMode == ZvitInterface.PrgInteropMode.SuperBank,
                            oscp_vfp: signCheckParams,
                            file_size: 0,
                            opItems: out opInfo);
                    }
                    catch (EDIMessageItemIncorrectException e)
                    {
                        // An untrusted root certificate cancels the whole message; any other item
                        // error only skips this receipt and is logged, not shown.
                        if (errMessage == null)
                            errMessage = new StringBuilder();

                        errMessage.AppendLine($"Криптографічна помилка перевірки підпису рутовим сертифікатом {header.GetValue(HeaderKeys.OrigFileName)}: {e.CryptErrors}");
                        MELVILIA.Config.Logger.LogError($"Криптографічна помилка перевірки підпису рутовим сертифікатом {header.GetValue(HeaderKeys.OrigFileName)}: {e.CryptErrors}");
                        if (e.CryptErrors == ZvitInterface.UniCrypt.CryptErrors.CRCERR_CRYPT_CERT_NOT_TRUSTED)
                        {
                            cancelReason = ZvitInterface.DocImpCancelled.SignLoadCertUnableToBuildChain;
                            return errMessage?.ToString();
                        }
                        continue;
                    }
                    catch (Exception e)
                    {
                        // Other exceptions have their text appended and are rethrown, so that
                        // appended text never reaches the caller through the return value.
                        if (errMessage == null)
                            errMessage = new StringBuilder();
                        errMessage.AppendLine($"Криптографічна помилка розбору контейнера {header.GetValue(HeaderKeys.OrigFileName)}: {e.Message}");
                        throw;
                    }

                    var docToXML = new ZvitInterface.Doc.EDILikeRpl();
                    // Будем идентифицировать по имени файл-исходника пришедшей квитанции.
                    bool res_newSide = false;
                    bool res_barrier = false; bool res_nextside = false;
                    bool res_terminated = false;
                    // An unreadable receipt is logged and noted but does not set showMessage, so
                    // the item is dropped without a visible error.
                    if (!docToXML.Load(kvt))
                    {
                        MELVILIA.Config.Logger.LogError(className + "ImportFromEDIContainer", "Couldn't read MIVENO_KVT for " + header.GetValue(HeaderKeys.OrigFileName));
                        if (errMessage == null)
                            errMessage = new StringBuilder();
                        errMessage.AppendLine("Помилка прив'язки квитанції до документа: неправильний формат повідомлення");
                    }
                    else
                    {
                        var reps = ZvitInterface.ObjHelper.GetReps;
                        var docOriginalName = header.GetValue(HeaderKeys.OrigFileName);
                        ZvitInterface.DocSendStt newSttMark;
                        // The status is trimmed and upper-cased, so " a " matches "A". SENDHREF
                        // means Sent only when the header's KVTTYPE is "100", otherwise Confirmed.
                        // HREFNOTAPPROVED maps to the enum value right after SendHrefAnswer. Any
                        // unknown marker skips the item.
                        switch (docToXML.Status.Trim().ToUpper())
                        {
                            case "A":
                                newSttMark = ZvitInterface.DocSendStt.Confirmed;
                                break;
                            case "R":
                                newSttMark = ZvitInterface.DocSendStt.Refused;
                                break;
                            case "D":
                                newSttMark = ZvitInterface.DocSendStt.Delivered;
                                break;
                            case "SIGNHREF":
                                newSttMark = ZvitInterface.DocSendStt.SignAnswer;
                                break;
                            case "SENDHREF":
                                if (((Dictionary<string, string>)header).TryGetValue("KVTTYPE", out string kvt_type)
                                    && kvt_type == 100.ToString())
                                {
                                    // signal to set partner siger
                                    newSttMark = ZvitInterface.DocSendStt.Sent;
                                }
                                else
                                {
                                    newSttMark = ZvitInterface.DocSendStt.Confirmed;
                                }
                                break;
                            case "REVOKED":
                                newSttMark = ZvitInterface.DocSendStt.Revocation;
                                break;
                            case "HREFAPPROVED":
                                newSttMark = ZvitInterface.DocSendStt.SendHrefAnswer;
                                break;
                            case "HREFNOTAPPROVED":
                                newSttMark = ZvitInterface.DocSendStt.SendHrefAnswer + 1;
                                break;
                            default:
                                MELVILIA.Config.Logger.LogError(className + "ImportFromEDIContainer", $"{docOriginalName} Wrong status marker: {docToXML.Status}");
                                if (errMessage == null)
                                    errMessage = new StringBuilder();
                                errMessage.AppendLine("Помилка прив'язки квитанції до документа: неправильний маркер статусу: " + docToXML.Status);
                                continue;
                        }

                        // Matching order: the receipt's OutId against outgoing cards, then for
                        // non-revocations the original file name. Revocations instead look up the
                        // journal by the receipt's FileName with Received status, record a waiting
                        // revocation and set the Revocation status. Under the new exchange a final
                        // lookup uses the journal by file name with any status.
                        cardCode = string.IsNullOrEmpty(docToXML.OutId) ? 0 : reps.GetCardCodeByDocId(docToXML.OutId, ZvitInterface.DocMoveType.Outgoing, _Ctx.FirmCode);
                        if (cardCode <= 0)
                        {
                            if (newSttMark != ZvitInterface.DocSendStt.Revocation)
                            {
                                cardCode = reps.GetRTFCardCodeByFileName(docOriginalName, _Ctx.FirmCode);
                                // A signature answer matched by file name first clears the stored
                                // images of that card.
                                if (cardCode > 0 && newSttMark == ZvitInterface.DocSendStt.SignAnswer)
                                {
                                    reps.DeleteRDIMAGEByCardCode(cardCode);
                                }
                            }
                            else
                            {
                                cardCode = reps.GetCardCodeFromJournalWithOper(docToXML.FileName, (int)ZvitInterface.DocSendStt.Received, _Ctx.FirmCode);
                                if (cardCode > 0)
                                {
                                    reps.AddWaitingRevocation(_Ctx.FirmCode, docToXML.FileName, kvt_date,
                                        ZvitInterface.ZDocImpItem.ConcatenateBlocks(new byte[][] { header.GetBlock(), docBody }));
                                    reps.SaveDocSTT(cardCode, (int)ZvitInterface.DocSendStt.Revocation);
                                }
                            }
                            if (_NewSdoXchg && cardCode <= 0)
                            {
                                cardCode = reps.GetCardCodeFromJournalWithOper(docOriginalName, null, _Ctx.FirmCode);
                            }
                        }

                        // A revocation that still matches no document is kept as a waiting
                        // revocation, with any storage error swallowed, so it can be replayed when
                        // the document is imported later. Other unmatched receipts are dropped
                        // without any error.
                        if (cardCode <= 0)
                        {
                            if (newSttMark == ZvitInterface.DocSendStt.Revocation)
                            {
                                try
                                {
                                    reps.AddWaitingRevocation(_Ctx.FirmCode, docToXML.FileName, kvt_date,
                                        ZvitInterface.ZDocImpItem.ConcatenateBlocks(new byte[][] { header.GetBlock(), docBody }));
                                }
                                catch { }
                            }
                        }
                        else
                        {
                            var oldSttMark = reps.GetDocSTT(cardCode);
                            // Under the new exchange, a Delivered receipt for this firm's own
                            // outgoing copy sets res_newSide, which skips the journal entry, the
                            // status save and the route-end step below.
                            if (_NewSdoXchg && newSttMark == ZvitInterface.DocSendStt.Delivered && DocMoveType == ZvitInterface.DocMoveType.Outgoing)
                            {
                               res_newSide = true;

                            }
                            // Signature and approval answers are handed off completely and end the
                            // method with null, so later items and the partner update are not
                            // processed.
                            switch (newSttMark)
                            {
                                case ZvitInterface.DocSendStt.SignAnswer:
                                case ZvitInterface.DocSendStt.SendHrefAnswer:
                                case ZvitInterface.DocSendStt.SendHrefAnswer + 1:
                                    ImportHSerfSigns(header, _Ctx.FirmCode, item, cardCode, mailProto, _Ctx.UserLogin, exchangeMsgWay);
                                    return null;
                                default:
                                    break;
                            }

                            if (!res_newSide)
                            {

                                if (String.IsNullOrEmpty(docToXML.Status))
                                {
                                    MELVILIA.Config.Logger.LogError(className + "ImportFromEDIContainer", $"{docOriginalName} Status marker STATUS is missing");
                                    if (errMessage == null)
                                        errMessage = new StringBuilder();
                                    errMessage.AppendLine("Помилка прив'зки квитанції до документа: відсутній маркер статусу");
                                    continue;
                                }

                                // The receipt body is unwrapped only to obtain the signer list for
                                // the additional items; the unwrap's result code is ignored here.
                                var buff_type = ZvitInterface.UniCrypt.UniCryptWrapper.Buffer_GetType(item.Body);
                                byte[] document_signing_part = item.Body;
                                List<ZvitInterface.UniCrypt.UAExtCertInfo> list_senderInfo = null;
                                if (buff_type == UniCrypt.VALRERELBuffType.SIGNATURE || buff_type == UniCrypt.VALRERELBuffType.SEALED_SIGNATURE || buff_type == UniCrypt.VALRERELBuffType.ENVELOPED_SIGNATURE)
                                {
                                    ProcessWithUniCrypt(item.Body, out document_signing_part, out list_senderInfo, out _);
                                }
                                else
                                    if (buff_type == UniCrypt.VALRERELBuffType.ADES_SIGNATURE)
                                {
                                    List<byte[]> file_list;
                                    ZvitShared.Mechanics.Mailer.CadesSkipSign(item.Body, out document_signing_part, out file_list, out list_senderInfo);
                                }
                                var docFormat = ZvitInterface.ObjHelper.GetRTFs.GetSDocType(cardCode);
                                ImportAdditionalItems(cardCode, docOriginalName, docFormat, list_senderInfo, item.NestedItems, false, DocMoveType, pKvtPosition, true);

                                var kvtDateString = header.GetValue(HeaderKeys.Timestamp);

                                // Stored journal block: the raw body under the old exchange or for
                                // ZIP bodies, the document's signing blob for Sent, otherwise the
                                // serialized header followed by the body.
                                byte[] actual_doc_block;
                                if (!_NewSdoXchg)
                                {
                                    actual_doc_block = item.Body;
                                }
                                else if (buff_type == UniCrypt.VALRERELBuffType.ZIP_ARCHIVE)
                                {
                                    actual_doc_block = item.Body;
                                }
                                else if (newSttMark == ZvitInterface.DocSendStt.Sent)
                                {
                                    actual_doc_block = reps.GetDocumentSigningBlob(cardCode);
                                }
                                else
                                {
                                    actual_doc_block = ZvitInterface.ZDocImpItem.ConcatenateBlocks(new byte[][] { header.GetBlock(), item.Body });
                                }
                                // For multisided documents a Confirmed or Refused receipt updates
                                // the route position. A Confirmed receipt also checks whether the
                                // route is finished and whether this firm is the next side.
                                if (newSttMark == ZvitInterface.DocSendStt.Confirmed || newSttMark == ZvitInterface.DocSendStt.Refused)
                                {
                                    res_barrier = ZvitShared.Helpers.RTFDocMailFilterHelper.IsTemplateMultisided(cardCode, _Ctx.IdUser);
                                    if (res_barrier)
                                    {
                                        int current_position = Int32.Parse(header.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.Kvt_Position, "-1"));
                                        if (current_position > -1)
                                        {
                                            current_position = ZvitShared.Helpers.RTFDocMailFilterHelper.UpdateCurrentRoutePosition(cardCode, current_position);
                                        }
                                        if (newSttMark == ZvitInterface.DocSendStt.Confirmed)
                                        {
                                            var sides = ZvitShared.Helpers.RTFDocMailFilterHelper.GetSidesFromDocument(cardCode);
                                            res_terminated = ZvitShared.Helpers.RTFDocMailFilterHelper.IsRouteTerminated(sides, header, current_position);
                                            res_nextside = current_position > -1 && ZvitShared.Helpers.RTFDocMailFilterHelper.ThisOrgNextInRoute(sides, current_position, _Ctx.FirmEDRPOU, _Ctx.FirmDept ?? String.Empty);
                                        }
                                    }
                                }
                                // Confirmations are journaled as OUTOPER and every other status as
                                // ANSWDOC, dated with the receipt timestamp.
                                long operId = reps.AddCardJournalOper(cardCode, docOriginalName, newSttMark == ZvitInterface.DocSendStt.Confirmed ? ZvitInterface.OperFileType.OUTOPER : ZvitInterface.OperFileType.ANSWDOC,
                                    newSttMark, null, actual_doc_block, null,
                                    2, header.GetValue(HeaderKeys.SenderEDRPOU), header.GetValue(HeaderKeys.SenderAuthorEmail), _Ctx.UserLogin, exchangeMsgWay, null, kvt_date);

                                var senderDepartment = header.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.SenderDepartmentName);
                                if (!String.IsNullOrEmpty(senderDepartment))
                                {
                                    ZvitInterface.ObjHelper.GetReps.UpdateCardJrnOperPartnerData(operId, senderDepartment, header.GetValue(HeaderKeys.SenderEDRPOU));
                                }
                                mailProto.AddOperation(operId);
                            }
                            // When this firm is next in the route, the document is treated as
                            // newly received rather than confirmed.
                            if (res_nextside)
                            {
                                newSttMark = ZvitInterface.DocSendStt.Received;
                            }

                            // New exchange: Confirmed, Refused and Revocation are final and never
                            // overwritten. A Confirmed on a multisided route is saved only when
                            // the route ended or this firm is next. Example: three sides, the
                            // second confirms, this firm is not next and the route is not
                            // finished, so the stored status stays unchanged.
                            if (_NewSdoXchg)
                            {
                                if (oldSttMark != ZvitInterface.DocSendStt.Confirmed && oldSttMark != ZvitInterface.DocSendStt.Refused && oldSttMark != ZvitInterface.DocSendStt.Revocation)
                                {
                                    if ((!res_barrier || newSttMark != ZvitInterface.DocSendStt.Confirmed || res_terminated || res_nextside) && !res_newSide)
                                    {
                                        reps.SaveDocSTT(cardCode, (int)newSttMark);
                                    }
                                }

                                if (!res_newSide)
                                {
                                    // These final statuses also mark the route as ended on the
                                    // card.
                                    switch (newSttMark)
                                    {
                                        case ZvitInterface.DocSendStt.AgreedConfirmed:
                                        case ZvitInterface.DocSendStt.Refused:
                                        case ZvitInterface.DocSendStt.Confirmed:
                                            reps.DFSetRouteEnded(cardCode);
                                            break;
                                        default:
                                            break;

                                    }
                                }
                            }
                            else
                            {
                                // Old exchange: Revocation and Refused are never overwritten,
                                // Delivered is applied only over Sent, and the same multisided
                                // Confirmed rule as above applies.
                                if (oldSttMark != ZvitInterface.DocSendStt.Revocation)
                                {
                                    if (newSttMark != ZvitInterface.DocSendStt.Delivered || oldSttMark == ZvitInterface.DocSendStt.Sent)
                                    {
                                        if (oldSttMark != ZvitInterface.DocSendStt.Refused)
                                        {
                                            if (!res_barrier || newSttMark != ZvitInterface.DocSendStt.Confirmed || res_terminated || res_nextside)
                                            {
                                                reps.SaveDocSTT(cardCode, (int)newSttMark);
                                            }
                                        }
                                    }
                                }
                            }

                            // Confirmed or Refused receipts trigger a PDF export of the matched
                            // card.
                            if (newSttMark == ZvitInterface.DocSendStt.Confirmed || newSttMark == ZvitInterface.DocSendStt.Refused)
                            {
                                ZvitShared.Mechanics.PDFExport.ExportDocumentFromMailFilter(_Ctx, cardCode);
                            }

                        }

                    }
                }
            }
            // Accumulated errors reach the caller only when some step set showMessage; otherwise
            // they are logged and the method still returns null.
            if (errMessage != null)
            {
                if (showMessage)
                {
                    return errMessage.ToString();
                }
                else
                    MELVILIA.Config.Logger.LogError(className + "ImportFromEDIContainer", errMessage.ToString());
            }

            // A result of 0 from the certificate parse means senderInfo was filled, and only then
            // is the partner record updated from the header and the certificate.
            if (encipherCert != null && ZvitInterface.UniCrypt.UniCryptWrapper.UCL_Cert_GetExtStructB(encipherCert, ref senderInfo) == 0)
            {
                ZvitShared.Helpers.CheckUpdate.CheckUpdatePartner(_Ctx, header, senderInfo, encipherCert);
            }

            return null;
        }
    }
}
