/*
 * Imports one received XML document into the document repository and then records what happened to
 * it. The document must carry a DECLAR/DECLARHEAD head and a DECLARBODY; a Ticket root is accepted
 * without importing anything. The method first fills packet.ProvidedFields with firm, print,
 * invoice, contract and contragent-check values. When docFromDpaQry is set, the mail body is
 * unwrapped layer by layer to get at its signing certificate. The result of ImportXMLDoc decides
 * what follows. For a covering form the method may write a journal operation, set the sender
 * route, save signature rows, send an error reply or a KVT receipt, update partner data and the
 * registration status, and export a PDF; other forms get a single DOC_NULL journal operation.
 * Every successful path ends by running EndProcess while _ProtData temporarily holds one KvtData
 * for this document.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Globalization;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;

using MELVILIA.Config;

using ZvitShared;
using ZvitShared.Resource;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using ZvitShared.EDI;

using ZvitInterface;
using ZvitInterface.UniCrypt;
using ZvitInterface.Doc;
using ZvitInterface.Mail;
using ZvitInterface.RTFDoc;
using ZvitInterface.MessageParsingData;

using ZvitData;
using ZvitDocFlowInterface;

namespace ZvitShared.MailFiltering.Filters
{
    public partial class NaklMailFilter : IMailProcessor
    {
        #region IMailProcessor Members

        /// <summary>
        /// Обработка накладной.
        /// </summary>
        /// <param name="header">Заголовок сообщения.</param>
        /// <param name="body">Тело сообщения (обычно отформатированный документ).</param>
        /// <param name="docBody">Исходный документ.</param>
        /// <param name="signers">Подписанты данных</param>
        /// <param name="mailAnswTransport">Транспорт для выполнения ответов</param>
        /// <param name="doc_imp_item">Загруженный документ</param>
        /// <param name="isReplaced">Флаг - документ заменен (без знач. для всех ф-ий, кроме док-го Доруч-ня на вид. накл-них)</param>
        /// <param name="procMsg"> Обработаное сообщение</param>
        /// <param name="docFromDpaQry">флаг - документ был получен из Дпа защиты квитанций</param>
        /// <returns>Код импортированного документа либо ошибку импорта</returns>
        private Int64 ImportNalNakl(MailHeader header, Byte[] body, Byte[] docBody, List<OpSigner> signers,
            IMailAnswTransport mailAnswTransport, String fName, ExchangeMsgWay exchangeMsgWay, out ZDocImpItem doc_imp_item, Boolean importSingleDoc, Boolean isReplaced, NaklProcMsg procMsg,
            Boolean docPrintFlag, String docOutId, String grpId, Boolean docFromDpaQry, IMailReceivePrt prt, NaklMailFilter.NativeFields fields, NaklCheckDuplicateOptions checkDuplicates, String form, NaklPacketData packet, DocMoveType moveType)
        {
            // Return values: 0 for a Ticket root, for an import whose errors were written to the
            // protocol, for some archive refusals, and after a full import. -2 when a batch
            // document has no KVT value. -1 when the root is not a declaration, the body is
            // missing, both posting attributes are present, the import returns nothing, access is
            // denied, or a DPA-query document is refused by the archive. A caught exception is
            // logged, and the method returns -1.
            Byte[] testblock = null;
            // Empty certificate structures. UCL_Cert_GetStructB fills uaCertInfo only on the
            // docFromDpaQry path. UCL_Cert_GetExtStructB fills uaSignOwnerInfo only when the
            // sender's encipher certificate is parsed for the partner update.
            UACertInfo uaCertInfo = new UACertInfo();
            UAExtCertInfo uaSignOwnerInfo = new UAExtCertInfo();

            // Read once here. Later its ModernView decides whether the unread mark is set, and its
            // InteropMode decides the P2P mode of the receipt header.
            IGlobalConfig globalConfig = ObjHelper.GetGlobalConfig;

            // Starts at -1, so every early "return result" before a journal operation is written
            // returns -1. The covering-form path later overwrites it with a journal operation
            // code, an invoice operation code or 0.
            Int64 result = -1;
            doc_imp_item = null;

            // When the header marks the mail as EsdCollQuit, no KVT receipt text is built or sent,
            // and the sender route is set to sddvDPPCQKVED rather than being derived from the
            // document route.
            Boolean kvtDocument = header.HdrKvtDocType == MailHeader.KvtDocType.EsdCollQuit;
            // Set only when the import reports dociErrSDOAlreadyReceivedVersion. It then blocks
            // the ProccessError reply text, the IPN check, the RdInproc registration and the
            // partner update.
            Boolean deletedOnImport = false;
            // Captured before the import. After processing it becomes the SDO last version of the
            // card, unless the import matched an archived duplicate.
            Int64? docVer = header.SdoDocVer;

            try
            {
                // A body that is not well-formed XML throws here, and the outer catch handles it.
                XmlDocument docModel = XmlUtils.Load(docBody);

                // This check runs before the batch KVT check. A Ticket document therefore returns
                // 0 even when importSingleDoc is false and it has no NAKL/KVT node.
                if (docModel.DocumentElement.Name == "Ticket")
                {
                    return 0;
                }

                // Batch imports (importSingleDoc false) require a NAKL/KVT node with non-empty
                // text anywhere in the document. A node that holds only whitespace passes, because
                // InnerText is not empty.
                if (!importSingleDoc)
                {
                    XmlNode kvt = docModel.SelectSingleNode("//NAKL/KVT");
                    if (kvt == null || String.IsNullOrEmpty(kvt.InnerText))
                    {
                        return -2;
                    }
                }

                //инит Декларации
                if (docModel.SelectSingleNode("//DECLAR/DECLARHEAD") != null)
                {
                    //проверяем загрузилась ли декларация и есть ли у нее "тушка"
                    if (docModel.SelectSingleNode("//DECLAR/DECLARBODY") == null)
                    {
                        // A head without a body is rejected before any lookup or packet work is
                        // done.
                        return result;
                    }

                    // noAttr is false only when POSTING_TYPE and POSTING_ID are both present. For
                    // example, a head that has POSTING_TYPE but no POSTING_ID gives noAttr true,
                    // and the import goes on.
                    Boolean noAttr = docModel.SelectSingleNode("//DECLAR/DECLARHEAD/POSTING_TYPE") == null ||
                            docModel.SelectSingleNode("//DECLAR/DECLARHEAD/POSTING_ID") == null;
                    
                    if (!noAttr)
                    {
                        return result;
                    }

                    // The organisation of the current firm supplies the receiver-side
                    // (RootFieldSuda) EDRPOU and DEPT values below.
                    IOrg iorg = MELVILIAEnvironment.GetObject<IOrg>();

                    OrgDS.ORGRow orgR = null;
                    // Takes the first row only. If GetOrgInfo returns no rows, the indexer throws
                    // and the method returns -1 through the catch.
                    orgR = iorg.GetOrgInfo(_Ctx.FirmCode, null)[0];

                    // Filled only by a successful PKCS#7 check while the docFromDpaQry body is
                    // being unwrapped. It stays null on the plain mail path.
                    Byte[] signCertificate = null;

                    // When the caller passes no packet, a new one is built from the header's
                    // GovFileName and the transport's SignCertList, with an empty KvtData list.
                    if (packet == null)
                    {
                        packet = new NaklPacketData
                        {
                            GovFileName = header.GetValue(MailHeader.HeaderKeys.GovFileName),
                            SignCertList = mailAnswTransport.SignCertList,
                            KvtData = new List<NaklKvtData>()
                        };
                    }

                    // Replaced unconditionally, so any ProvidedFields already in a caller's packet
                    // are discarded before the fields below are added.
                    packet.ProvidedFields = new List<NaklField>();

                    // With docFromDpaQry the sender's identity comes from the signature inside the
                    // body rather than from the header keys, which the else branch uses.
                    if (docFromDpaQry)
                    {
                        // Buff starts as the whole mail body. Each successful step replaces it
                        // with the inner block that step produced, and the type of the new block
                        // is then detected again.
                        Byte[] Buff = body;
                        var DecodeError = false;
                        var buffType = UniCryptWrapper.Buffer_GetType(Buff);

                        // Unwraps until Buffer_GetType reports puknone or a step fails. For
                        // example, a body typed pukident, then pukzip, then pukpkcs7 takes three
                        // passes before the type reported is puknone. A failure does not stop the
                        // import: docBody is still imported, and the only loss is the
                        // certificate-based FIRM_EDRPOU field.
                        while (!DecodeError && buffType != VALRERELBuffType.puknone)
                        {
                            switch (buffType)
                            {
                                case VALRERELBuffType.pukident:
                                    // A throwaway MailHeader is used only to strip the header
                                    // block. The parsed header values are not kept.
                                    DecodeError = !(new MailHeader().ParseBlock(Buff, out testblock));
                                    if (!DecodeError)
                                    {
                                        Buff = testblock;
                                    }
                                    break;
                                case VALRERELBuffType.pukzip:
                                    // A non-zero return from UnpackBlock counts as a failure, and
                                    // Buff keeps its current value.
                                    DecodeError = Mailer.UnpackBlock(Buff, out testblock) != 0;
                                    if (!DecodeError)
                                    {
                                        Buff = testblock;
                                    }
                                    break;
                                case VALRERELBuffType.puktsig:
                                    // Removes the timestamp layer. As with the other steps, a
                                    // non-zero return code ends the loop.
                                    DecodeError = UniCryptWrapper.Timestamp_RemoveP(Buff, out testblock) != 0;
                                    if (!DecodeError)
                                    {
                                        Buff = testblock;
                                    }
                                    break;
                                case VALRERELBuffType.pukpkcs7:
                                    // Checks the signature and returns both the signed content and
                                    // the signer's certificate by ref. On failure the certificate
                                    // is cleared, so the FIRM_EDRPOU field from the certificate is
                                    // not added.
                                    DecodeError = UniCryptWrapper.SignCheckValid(Buff, ref testblock, ref signCertificate) != 0;
                                    if (DecodeError)
                                    {
                                        signCertificate = null;
                                    }
                                    else
                                    {
                                        Buff = testblock;
                                    }
                                    break;
                                // Any buffer type not handled above ends the loop as an error.
                                default:
                                    DecodeError = true;
                                    break;
                            }

                            // The type is detected again only after a successful step. After an
                            // error the loop condition stops the loop, leaving buffType unchanged.
                            if (!DecodeError)
                            {
                                buffType = UniCryptWrapper.Buffer_GetType(Buff);
                            }
                        }

                        // The sender-side (RootFieldTuda) EDRPOU comes from the signer's
                        // certificate. The EDRPOU is used when it is present, and DRFO otherwise;
                        // for example, a certificate with an empty EDRPOU and a DRFO of
                        // "1234567890" supplies "1234567890".
                        if (signCertificate != null &&
                            UniCryptWrapper.UCL_Cert_GetStructB(signCertificate, ref uaCertInfo) == 0)
                        {
                            packet.ProvidedFields.Add(new NaklField(
                                tag: "FIRM_EDRPOU",
                                rootFieldMoveType: NaklMoveType.RootFieldTuda,
                                value: string.IsNullOrEmpty(uaCertInfo.EDRPOU) ? uaCertInfo.DRFO : uaCertInfo.EDRPOU
                            ));
                        }

                        // The receiver side is this firm's own EDRPOU, trimmed. DBNull becomes an
                        // empty string.
                        packet.ProvidedFields.Add(new NaklField(
                            tag: "FIRM_EDRPOU",
                            rootFieldMoveType: NaklMoveType.RootFieldSuda,
                            value: orgR["EDRPOU"] == DBNull.Value ? string.Empty : orgR["EDRPOU"].ToString().Trim()
                        ));

                        packet.ProvidedFields.Add(new NaklField(
                            tag: "FIRM_DEPT",
                            rootFieldMoveType: NaklMoveType.RootFieldSuda,
                            value: orgR["DEPT"] == DBNull.Value ? string.Empty : orgR["DEPT"].ToString().Trim()
                        ));

                        // The sender department is unknown on this path, so a null value is
                        // supplied for it.
                        packet.ProvidedFields.Add(new NaklField(
                            tag: "FIRM_DEPT",
                            rootFieldMoveType: NaklMoveType.RootFieldTuda,
                            value: null
                        ));
                    }
                    else
                    {
                        // The SndrEDRPOU header is used when it has at least 8 characters;
                        // otherwise the generic EDRPOU key is used. For example, a 7-character
                        // SndrEDRPOU is replaced by the EDRPOU value.
                        var firmEdrpou = header.GetValue(MailHeader.HeaderKeys.SndrEDRPOU);
                        if (firmEdrpou.Length < 8) firmEdrpou = header.GetValue(MailHeader.HeaderKeys.EDRPOU);

                        packet.ProvidedFields.Add(new NaklField(
                            tag: "FIRM_EDRPOU",
                            rootFieldMoveType: NaklMoveType.RootFieldTuda,
                            value: firmEdrpou
                        ));

                        packet.ProvidedFields.Add(new NaklField(
                            tag: "FIRM_EDRPOU",
                            rootFieldMoveType: NaklMoveType.RootFieldSuda,
                            value: orgR["EDRPOU"] == DBNull.Value ? string.Empty : orgR["EDRPOU"].ToString().Trim()
                        ));

                        // The sender department falls back to the Dept key when SndrDept is null
                        // or empty.
                        string DEPT = header.GetValue(MailHeader.HeaderKeys.SndrDept);
                        if (string.IsNullOrEmpty(DEPT))
                        {
                            DEPT = header.GetValue(MailHeader.HeaderKeys.Dept);
                        }

                        packet.ProvidedFields.Add(new NaklField(
                            tag: "FIRM_DEPT",
                            rootFieldMoveType: NaklMoveType.RootFieldTuda,
                            value: DEPT
                        ));

                        packet.ProvidedFields.Add(new NaklField(
                            tag: "FIRM_DEPT",
                            rootFieldMoveType: NaklMoveType.RootFieldSuda,
                            value: orgR["DEPT"] == DBNull.Value ? string.Empty : orgR["DEPT"].ToString().Trim()
                        ));
                    }

                    // Inside this branch docPrintFlag is true, so GETDOCPRINT is always supplied
                    // as 1, together with the caller's docOutId.
                    if (docPrintFlag)
                    {
                        packet.ProvidedFields.Add(new NaklField(
                            tag: "GETDOCPRINT",
                            value: docPrintFlag ? 1 : 0
                        ));

                        packet.ProvidedFields.Add(new NaklField(
                            tag: "DOC_OUTID",
                            value: docOutId
                        ));
                    }

                    // N22 and N24 both receive the invoice number and differ only in
                    // updateOnlyIfNotNull. N24 is added even when InvoiceNum is null.
                    if (fields != null)
                    {
                        packet.ProvidedFields.Add(new NaklField(
                            value: fields.InvoiceNum,
                            tag: "N22",
                            updateOnlyIfNotNull: true
                        ));

                        packet.ProvidedFields.Add(new NaklField(
                            value: fields.InvoiceNum,
                            tag: "N24",
                            updateOnlyIfNotNull: false
                        ));
                    }

                    // N23 and N25 follow the same pairing as N22 and N24, but are added only when
                    // InvoiceDate has a value.
                    if (fields != null && fields.InvoiceDate != null)
                    {
                        packet.ProvidedFields.Add(new NaklField(
                            value: fields.InvoiceDate.Value,
                            tag: "N23",
                            updateOnlyIfNotNull: true
                        ));

                        packet.ProvidedFields.Add(new NaklField(
                            value: fields.InvoiceDate.Value,
                            tag: "N25",
                            updateOnlyIfNotNull: false
                        ));
                    }

                    // The contract name, number and date (N8, N81, N82) are each added only when
                    // present: non-empty strings, or a date with a value.
                    if (fields != null && !string.IsNullOrEmpty(fields.DogName))
                    {
                        packet.ProvidedFields.Add(new NaklField(
                            value: fields.DogName,
                            tag: "N8"
                        ));
                    }

                    if (fields != null && !string.IsNullOrEmpty(fields.DogNum))
                    {
                        packet.ProvidedFields.Add(new NaklField(
                            value: fields.DogNum,
                            tag: "N81"
                        ));
                    }

                    if (fields != null && fields.DogDate != null)
                    {
                        packet.ProvidedFields.Add(new NaklField(
                            value: fields.DogDate.Value,
                            tag: "N82"
                        ));
                    }

                    // CHECKCONTR is added only when the header value parses as an int. For
                    // example, "1" adds 1, while "yes" or an empty value adds nothing.
                    string chCtrStr = header.GetValue(MailHeader.HeaderKeys.ChkContragent);
                    if (!string.IsNullOrEmpty(chCtrStr) && int.TryParse(chCtrStr, out var chCtr))
                    {
                        packet.ProvidedFields.Add(new NaklField(
                            tag: "CHECKCONTR",
                            value: chCtr
                        ));
                    }

                    // Overwrites any flags that a caller-supplied packet carried.
                    packet.Flags = DocFlags.OnlyStorage;

                    // The import name is the header's GovFileName when that is non-empty, and
                    // fName otherwise.
                    string n54 = header.GetValue(MailHeader.HeaderKeys.GovFileName);
                    if (String.IsNullOrEmpty(n54) && fName.Length == 47)
                    {
                        n54 = fName;
                    }

                    // The import call always passes MD_MOVE_TO_RCP. The moveType parameter affects
                    // only the journaling, receipts and status updates that follow.
                    doc_imp_item = _RepsIntf.ImportXMLDoc(string.IsNullOrEmpty(n54) ? fName : n54, docBody,
                        _Ctx.FirmCode, false, true, null, _Ctx.IdUser, DocMoveType.MD_MOVE_TO_RCP, false,
                        false, 0, false, false, false, grpId, checkDuplicates, false,
                        null, false, packet, docFromDpaQry);

                    // When ImportXMLDoc returns null, the method returns -1.
                    if (doc_imp_item == null)
                    {
                        return result;
                    }

                    // Card codes of Nakl forms are appended to the static recievedNaklList, which
                    // is shared state outside this method.
                    if (NaklFunction.IsNaklForm(doc_imp_item.pImpFilesFormCharCode))
                    {
                        NaklMailHelper.recievedNaklList.Add(doc_imp_item.pImpFilesCardCode);
                    }

                    // cardNotChanged and cardAlreadyDeleted are set only on an archive refusal.
                    // Either one suppresses the journal entry, signature rows, DPA registration
                    // info and unread mark, and switches the reply text to the "already received"
                    // or "in processing" messages.
                    Boolean cardNotChanged = false;
                    Boolean cardAlreadyDeleted = false;
                    // The import was refused because the document already exists.
                    if (doc_imp_item.pImpFilesCancelled == DocImpCancelled.dociErrorImpRefuseInArchive)
                    {
                        if (docFromDpaQry)
                        {
                            return -1;
                        }

                        // The card status is looked up only when the refusal names a card or
                        // matches an archived duplicate. Otherwise both flags stay false, and the
                        // card-code check below handles the result.
                        if (doc_imp_item.pImpFilesCardCode > 0 || doc_imp_item.pImpFileArchivedDuplicate)
                        {
                            // Status mapping: NaklStatusDeliveredKvt, or an archived duplicate,
                            // sets cardNotChanged. Received or PrecessingError sets
                            // cardAlreadyDeleted. Any other status returns 0 with no journal entry
                            // or reply.
                            var sendStatus = _NaklIntf.GetNaklSendDPAStatus(doc_imp_item.pImpFilesCardCode, doc_imp_item.pImpFilesIdForm);
                            if (sendStatus == NaklStatus.NaklStatusDeliveredKvt || doc_imp_item.pImpFileArchivedDuplicate)
                            {
                                cardNotChanged = true;
                            }
                            else if (sendStatus == NaklStatus.Received || sendStatus == NaklStatus.PrecessingError)
                            {
                                cardAlreadyDeleted = true;
                            }
                            else
                            {
                                return 0;
                            }
                        }
                    }
                    else if (doc_imp_item.pImpFilesCancelled == DocImpCancelled.dociErrSDOAlreadyReceivedVersion)
                    {
                        deletedOnImport = true;
                        doc_imp_item.pImpFilesCancelled = DocImpCancelled.dociErrorImpRefuseInArchive;
                    }

                    // A missing card is handled here unless the import reported dociError. A
                    // non-positive card code with dociError passes this check and goes on to the
                    // steps below.
                    if (doc_imp_item.pImpFilesCardCode <= 0 && doc_imp_item.pImpFilesCancelled != DocImpCancelled.dociError)
                    {
                        // The error list is written to the protocol only when the import flagged
                        // an error and the list has at least one entry.
                        if (doc_imp_item.pImpFilesIsError == 1
                            && doc_imp_item.ErrorList != null
                            && doc_imp_item.ErrorList.Count > 0)
                        {
                            // An access-denied error returns -1 and writes no protocol text.
                            if (doc_imp_item.pImpFilesIsErrorAccessDenied)
                            {
                                return -1;
                            }

                            // The protocol text holds a title, the mail's file name, a caption and
                            // then one line per error from ErrorList.
                            StringBuilder errText = new StringBuilder();

                            errText.AppendLine("Помилка в процесі збереження документа");
                            errText.AppendLine("Ім'я файла: " + header.GetValue(MailHeader.HeaderKeys.FileName));
                            errText.AppendLine("Текст помилки:");
                            errText.AppendLine();
                            foreach (string Error in doc_imp_item.ErrorList)
                            {
                                errText.AppendLine(Error);
                            }

                            prt.AddText("Отримано документ", errText.ToString());

                            return 0;
                        }
                        // A missing card with no usable error list returns -1.
                        return result;
                    }

                    // Covering forms go through the full receive handling. Other forms get only
                    // the DOC_NULL journal operation in the else branch.
                    if (NaklFunction.IsCoveringForm((long)doc_imp_item.pImpFilesIdForm))
                    {
                        string buyerIPN, sellerIPN;
                        String SND_DEPT = String.Empty;
                        // Read before any journal operation is added in this branch. Its value
                        // decides whether a ProccessError reply is built for incoming documents.
                        var docSendStt = _RepsIntf.GetDocSendStt(doc_imp_item.pImpFilesCardCode);

                        // Both tax numbers come from the XML. sellerIPN is used in the IPN check,
                        // and buyerIPN is passed to the partner update.
                        GetBuyerAndSellerIPN(docBody, out buyerIPN, out sellerIPN);

                        // The first ORG row supplies INDTAXNUM and EDRPOU for the IPN check.
                        OrgDS orgDS =
                            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg).GetOrgByCode(_Ctx.FirmCode);
                        DateTime sendDate;
                        // When TryParseExact fails, sendDate is DateTime.MinValue, which the check
                        // below uses to detect a missing time. For example, a value without its
                        // time part does not match the exact 14-digit format.
                        DateTime.TryParseExact(header.GetValue(MailHeader.HeaderKeys.SndrTm), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out sendDate);
                        DateTime a2RcpDate;
                        // The same parsing rule applies to the receiver time.
                        DateTime.TryParseExact(header.GetValue(MailHeader.HeaderKeys.RcvrTm), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out a2RcpDate);
                        // The add-to-receiver date is set only for D2 forms whose RcvrTm parsed,
                        // and only its date part is stored.
                        if (NaklFunction.IsD2Form(doc_imp_item.pImpFilesFormCharCode)
                            && a2RcpDate.Date > DateTime.MinValue)
                        {
                            (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(INakl)) as INakl).SetNaklAdd2RcpDate(
                                doc_imp_item.pImpFilesCardCode, a2RcpDate.Date, true);
                        }

                        // The pieces are joined with "|". For example, a parsed send time,
                        // isReplaced and procMsg give "SndDate=dd.MM.yyyy
                        // HH:mm|RcvText=...|Msg=...". Without a send time the text starts with
                        // "|RcvText=".
                        StringBuilder additionalPktData = new StringBuilder();
                        if (sendDate > DateTime.MinValue)
                        {
                            additionalPktData.Append("SndDate=");
                            additionalPktData.Append(sendDate.ToString("dd.MM.yyyy HH:mm")); //Дата - время формировани пакета документов 
                        }

                        if (isReplaced)
                        {
                            additionalPktData.Append("|" + "RcvText="); //Признак отмены предыдущей версии
                            additionalPktData.Append(ZvitSharedResource.DocHasReplaced);
                        }

                        if (procMsg != null)
                        {
                            additionalPktData.Append("|" + "Msg=");
                            additionalPktData.Append(procMsg.Message);
                        }
                        // errMsg is set to true only in the reply section below, which decides
                        // whether SendRPL is called with errTxt.
                        Boolean errMsg = false;
                        String errTxt = String.Empty;
                        // Passed to SendRPL. It is true only for the cardNotChanged reply texts.
                        Boolean isErrorMsgByD2Srvc = false;
                        // A fresh receive writes a new journal operation. An unchanged or
                        // already-deleted card instead reuses an existing invoice operation, or
                        // leaves result at 0.
                        if (!cardNotChanged && !cardAlreadyDeleted)
                        {
                            // Сохранение архива в журнал операций
                            var otp = UniCryptWrapper.Buffer_GetType(body);
                            Byte[] bodyWithHeader = body; // Архив из почты
                            // The journal keeps the mail header in front of the body, unless the
                            // body already starts with a header block (pukident). For example, a
                            // 200-byte header and a 1000-byte body give 1200 bytes, with the body
                            // starting at offset 200.
                            if (otp != VALRERELBuffType.pukident && header != null)
                            {
                                Byte[] headerBlock = header.GetBlock();
                                bodyWithHeader = new Byte[body.Length + headerBlock.Length];
                                Array.Copy(headerBlock, bodyWithHeader, headerBlock.Length);
                                Array.Copy(body, 0, bodyWithHeader, headerBlock.Length, body.Length);
                            }

                            // result becomes the code of the new journal operation. Incoming
                            // documents (MD_MOVE_FROM_RCP) are journaled as Invoice, and all
                            // others as ReceivingDoc.
                            result = _RepsIntf.AddCardJournalOper(doc_imp_item.pImpFilesCardCode,
                                    header.GetValue(MailHeader.HeaderKeys.FileName).ToUpper(), OperFileType.ft_TXTFile,
                                    moveType == DocMoveType.MD_MOVE_FROM_RCP ? DocSendStt.Invoice : DocSendStt.ReceivingDoc, additionalPktData.ToString(), bodyWithHeader, null,
                                    2, //Получен по e-mail
                                    header.GetValue(MailHeader.HeaderKeys.SndrEDRPOU), null, _Ctx.UserLogin, exchangeMsgWay);

                            // The delivered status is set only for mail-received documents moving
                            // to the receiver.
                            if (!docFromDpaQry && moveType == DocMoveType.MD_MOVE_TO_RCP)
                            {
                                // Статус отправки “Доставлен (получен дополнительный файл квитанции)”
                                ObjHelper.GetNakl.SetNaklSendStatus(doc_imp_item.pImpFilesCardCode, null, NaklStatus.DelivertedAddQuittansFile);
                            }

                            // The sender route is probDpa for docFromDpaQry and sddvDPPCQKVED for
                            // EsdCollQuit. Otherwise it is P2PMailbox only when the document route
                            // is local; in any other case it is left unchanged.
                            if (docFromDpaQry)
                            {
                                _NaklIntf.SetNaklSender(doc_imp_item.pImpFilesCardCode, doc_imp_item.pImpFilesIdForm, MailAddrType.probDpa);
                            }
                            else
                            {
                                if (header.HdrKvtDocType == MailHeader.KvtDocType.EsdCollQuit)
                                {
                                    _NaklIntf.SetNaklSender(doc_imp_item.pImpFilesCardCode, doc_imp_item.pImpFilesIdForm, MailAddrType.sddvDPPCQKVED);
                                }
                                else
                                {
                                    if (ObjHelper.GetRTFs.GetDocRoute(doc_imp_item.pImpFilesCardCode) == RTFDocRoute.RTFDocLocal)
                                    {
                                        _NaklIntf.SetNaklSender(doc_imp_item.pImpFilesCardCode, doc_imp_item.pImpFilesIdForm, MailAddrType.P2PMailbox);
                                    }
                                }
                            }

                            // A non-numeric SdoDocVer makes Convert.ToInt64 throw. The outer catch
                            // then logs it, and the method returns -1.
                            var docVerStr = header.GetValue(MailHeader.HeaderKeys.SdoDocVer);
                            // The document version is set only when the header carries one.
                            if (!string.IsNullOrEmpty(docVerStr))
                            {
                                _RepsIntf.SetDocVer(doc_imp_item.pImpFilesCardCode, Convert.ToInt64(docVerStr));
                            }
                            // Called on every fresh receive, after the journal entry and sender
                            // route are set.
                            _RepsIntf.SaveDocKvtStt(doc_imp_item.pImpFilesCardCode, null);
                        } else if
                            (!string.IsNullOrEmpty(header.GetValue(MailHeader.HeaderKeys.KvtStt)) ||
                             !string.IsNullOrEmpty(header.GetValue(MailHeader.HeaderKeys.KvtSttID)))
                        {
                            // For an unchanged or already-deleted card whose header carries KvtStt
                            // or KvtSttID, result becomes the code of the first Invoice operation
                            // in the card's minimal journal. If no such row exists, result stays
                            // -1.
                            DocJournalDS.CARDJOURNALOPERDataTable tbl = _RepsIntf.GetMinCardJournal(doc_imp_item.pImpFilesCardCode);
                            if (tbl != null && tbl.Count > 0)
                            {
                                // DataTable.Select filters on the numeric value of
                                // DocSendStt.Invoice.
                                var invoice = tbl.Select($"OPERTYPE={(long)DocSendStt.Invoice}");
                                if (invoice.Length > 0)
                                {
                                    result = Convert.ToInt64(invoice[0]["CODE"]);
                                }
                            }
                        }
                        else
                        {
                            // An unchanged or already-deleted card with no KVT status keys in the
                            // header gives result 0.
                            result = 0;
                        }

                        // The department is read only when the header has a SND_DEPT key. It comes
                        // from the sender for incoming documents and from the receiver otherwise.
                        if (header.ContainsKey("SND_DEPT"))
                        {
                            SND_DEPT = header.GetValue(moveType == DocMoveType.MD_MOVE_FROM_RCP ? MailHeader.HeaderKeys.SndrDept : MailHeader.HeaderKeys.RcvrDept);
                        }

                        // Incoming documents fall back to the generic DEPT key when no sender
                        // department was found.
                        if (moveType == DocMoveType.MD_MOVE_FROM_RCP && string.IsNullOrEmpty(SND_DEPT) && header.ContainsKey("DEPT"))
                        {
                            SND_DEPT = header.GetValue(MailHeader.HeaderKeys.Dept);
                        }

                        // Partner data and signature rows are written only for a journal operation
                        // created above. That operation exists only for non-DPA documents that are
                        // neither unchanged nor already deleted.
                        if (!docFromDpaQry && (!cardNotChanged && !cardAlreadyDeleted))
                        {
                            // The EDRPOU comes from the same side as the department: SndrEDRPOU
                            // for incoming documents, RcvrEDRPOU otherwise, with the EDRPOU key as
                            // the incoming fallback.
                            string SND_EDRPOU = header.GetValue(moveType == DocMoveType.MD_MOVE_FROM_RCP ? MailHeader.HeaderKeys.SndrEDRPOU : MailHeader.HeaderKeys.RcvrEDRPOU);

                            if (moveType == DocMoveType.MD_MOVE_FROM_RCP && string.IsNullOrEmpty(SND_EDRPOU))
                            {
                                SND_EDRPOU = header.GetValue(MailHeader.HeaderKeys.EDRPOU);
                            }

                            // result here is the journal operation code returned by
                            // AddCardJournalOper.
                            _RepsIntf.UpdateCardJrnOperPartnerData(result, SND_DEPT, SND_EDRPOU);

                            // With NewSdoXchg, a document moving to the receiver also gets a
                            // DOCSIGN row that holds the raw mail body as its signature file.
                            if (_Ctx.NewSdoXchg && moveType == DocMoveType.MD_MOVE_TO_RCP)
                            {
                                RepDS.DOCSIGNDataTable tbl = new RepDS.DOCSIGNDataTable();
                                RepDS.DOCSIGNRow row = tbl.NewDOCSIGNRow();

                                row.CODE = -1;
                                row.CARDCODE = doc_imp_item.pImpFilesCardCode;
                                row.SIGNNUM = 0;
                                row.FILENAME = header.GetValue(MailHeader.HeaderKeys.FileName).ToUpper();
                                row.SIGNFILE = body;
                                row.SIGNTYPE = 0;
                                row.GOVFILENM = header.GetValue(MailHeader.HeaderKeys.GovFileName);
                                row.FILETYPE = (int)OperFileType.ft_TXTFile;
                                row.TSPOCSP = 0;
                                // STATE is 12 when there are no signers. Otherwise each loop pass
                                // overwrites STATE, so the last index below both counts wins. For
                                // example, with 3 sign settings and 2 signers, the state of
                                // settings entry 1 is kept. With no sign settings, the loop does
                                // not run and STATE is not assigned here.
                                if (signers == null || signers.Count == 0)
                                {
                                    row.STATE = 12;
                                }
                                else
                                {
                                    SignInfo[] signeInfoArr = ObjHelper.SignSettings.GetSignInfoList(_Ctx.FirmCode,
                                        SignSettHelper.GetFormPartByFormCode(doc_imp_item.pImpFilesIdForm));

                                    for (int i = 0; i < signeInfoArr.Length && i < signers.Count; i++)
                                    {
                                        row.STATE = (int)RDUtils.GetSendSttForSignState(signeInfoArr[i].SignState);
                                    }
                                }
                                // The row is added to a new one-row table, and that table is
                                // saved.
                                tbl.AddDOCSIGNRow(row);
                                _RepsIntf.SaveDocSignRow(tbl);

                                if (signers != null && signers.Count != 0)
                                {
                                    // The signer certificate is picked from the received signers
                                    // using the firm EDRPOU. Its name is saved only when one is
                                    // found.
                                    var orderedSigners = SignHelper.GetDocSignerCert(signers, _Ctx.FirmEDRPOU);
                                    
                                    if (orderedSigners != null)
                                        _RepsIntf.SaveDocSigner(row.CARDCODE, orderedSigners.Name, false);
                                }

                            }
                        }

                        // DPA registration info is stored only when both KvtStt and a parsable
                        // DPARcvDt are present, and the card is neither unchanged nor already
                        // deleted.
                        if (docFromDpaQry)
                        {
                            string kvt = header.GetValue(MailHeader.HeaderKeys.KvtStt);
                            var dateKv = DateTime.TryParseExact(header.GetValue(MailHeader.HeaderKeys.DPARcvDt),
                                "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsedDate) ?
                                (DateTime?)parsedDate : null;

                            if (!String.IsNullOrEmpty(kvt) && dateKv != null)
                            {
                                if (!cardNotChanged && !cardAlreadyDeleted)
                                {
                                    _NaklIntf.SetDPARegInfo(doc_imp_item.pImpFilesFormCharCode, doc_imp_item.pImpFilesCardCode, dateKv.Value, kvt);
                                }
                            }
                        }


                        // Builds the unread-mark text for incoming documents in ModernView. The
                        // text is the DocType header (or a default), with SndTxtRplc replaced by
                        // RcvTxtRplc, followed by FromTxtRplc and the sender name when that name
                        // is present.
                        if (moveType == DocMoveType.MD_MOVE_FROM_RCP
                            && globalConfig.ModernView)
                        {
                            StringBuilder txt = new StringBuilder();

                            string subjText = header.GetValue(MailHeader.HeaderKeys.DocType, string.Empty);

                            if (string.IsNullOrEmpty(subjText))
                            {
                                subjText = ZvitSharedResource.RcvDocTxtRplc;
                            }

                            txt.Append(subjText.Replace(ZvitSharedResource.SndTxtRplc, ZvitSharedResource.RcvTxtRplc));

                            subjText = header.GetValue(MailHeader.HeaderKeys.SndrName, string.Empty);

                            if (!string.IsNullOrEmpty(subjText))
                            {
                                txt.Append(ZvitSharedResource.FromTxtRplc);
                                txt.Append(subjText);
                            }

                            // The unread mark is skipped during automatic mail receiving and for
                            // unchanged or already-deleted cards.
                            if (!_Ctx.InAutoRcvMail && !cardNotChanged && !cardAlreadyDeleted)
                            {
                                _RepsIntf.MarkDocOpUnreaded(UreadDocType.Nakl, doc_imp_item.pImpFilesCardCode, DocSendStt.Invoice, txt.ToString());
                            }

                            // Clears the text after use; txt is not read again.
                            txt.Length = 0;
                        }

                        // Incoming documents are registered as incoming and all others as
                        // outgoing. This is done only for fresh, non-DPA documents that were not
                        // rejected as an already-received version.
                        if (!errMsg && !docFromDpaQry && (!cardNotChanged && !cardAlreadyDeleted) && !deletedOnImport)
                        {
                            if (moveType == DocMoveType.MD_MOVE_FROM_RCP)
                            {
                                AddIncomingNNToRdInproc(doc_imp_item.pImpFilesCardCode);
                            }
                            else
                            {
                                AddOutgoingNNToRdInproc(doc_imp_item.pImpFilesCardCode);
                            }
                        }

                        // An archived duplicate keeps its stored last version.
                        if (docVer != null && !doc_imp_item.pImpFileArchivedDuplicate)
                        {
                            _RepsIntf.SetSdoLastVer(doc_imp_item.pImpFilesCardCode, (long)docVer);
                        }

                        // Incoming documents get either an error reply, or a KVT receipt, or both.
                        if (moveType == DocMoveType.MD_MOVE_FROM_RCP)
                        {
                            // Формируем квитанцию

                            string idForm = doc_imp_item.pImpFilesFormCharCode;
                            string docName = doc_imp_item.pImpFilesDocName;
                            // The receipt file name is 32 uppercase hex digits from a new GUID
                            // followed by ".NAKLKVT", so each receipt gets a fresh name.
                            String newKvtFileName = Guid.NewGuid().ToString("N").ToUpper() + ".NAKLKVT";
                            String fromEdrpou = header.GetValue(MailHeader.HeaderKeys.SndrEDRPOU);
                            // The same 8-character fallback as the firm fields above: a shorter
                            // SndrEDRPOU is replaced by the EDRPOU key.
                            if (fromEdrpou.Length < 8) fromEdrpou = header.GetValue(MailHeader.HeaderKeys.EDRPOU);

                            // A card already in ProccessError before this receive gets a rejection
                            // reply. The reply text lists each import error on its own line, or
                            // uses a fixed rejection text when there is no list.
                            if (!deletedOnImport && docSendStt == (int)DocSendStt.ProccessError)
                            {
                                StringBuilder t = new StringBuilder();
                                errMsg = true;

                                if (doc_imp_item.ErrorList != null)
                                {
                                    foreach (String s in doc_imp_item.ErrorList)
                                    {
                                        t.AppendLine(s);
                                    }
                                }
                                else
                                {
                                    t.AppendLine("Відхилено");
                                }
                                errTxt = t.ToString();

                                // An empty error list gives empty text. For an archive refusal,
                                // that empty text is replaced by the duplicate message.
                                if (string.IsNullOrEmpty(errTxt) && doc_imp_item.pImpFilesCancelled == DocImpCancelled.dociErrorImpRefuseInArchive)
                                {
                                    errTxt = "Документ не було збережено через наявність дубліката";
                                }
                            }
                            else
                            {
                                // The IPN rejection applies only when all of these hold: the firm
                                // has INDTAXNUM; the mail is addressed to this firm's EDRPOU and
                                // department; the document is neither from a DPA query nor an
                                // already-received version; the seller IPN matches neither
                                // INDTAXNUM nor EDRPOU; and the import move type is not
                                // MD_MOVE_TO_RCP.
                                if (!orgDS.ORG[0].IsINDTAXNUMNull() &&
                                    header.GetValue(MailHeader.HeaderKeys.RcvrEDRPOU) == _Ctx.FirmEDRPOU &&
                                    header.GetValue(MailHeader.HeaderKeys.RcvrDept) == _Ctx.FirmDept &&
                                    !docFromDpaQry && !deletedOnImport &&
                                    orgDS.ORG[0].INDTAXNUM != sellerIPN &&
                                    orgDS.ORG[0].EDRPOU != sellerIPN &&
                                    doc_imp_item != null && doc_imp_item.pDocMoveType != DocMoveType.MD_MOVE_TO_RCP)
                                {
                                    errMsg = true;
                                    errTxt = "Документ не прийнято! Неправильно вказано ІПН.\n";
                                }

                                // For refused duplicates, the reply text depends on the route
                                // already stored for the card. The form code for that lookup comes
                                // from the form parameter.
                                if ((cardNotChanged || cardAlreadyDeleted) &&
                                    !docFromDpaQry)
                                {
                                    var currentRoute = _NaklIntf.GetNaklSender(doc_imp_item.pImpFilesCardCode,
                                        _RepsIntf.GetFormCodeByCHARCODE(form));
                                    
                                    // On a non-DPA route, cardNotChanged replies that the document
                                    // was already received, with isErrorMsgByD2Srvc true.
                                    // cardAlreadyDeleted replies that the document is in
                                    // processing, with isErrorMsgByD2Srvc false. Both replace any
                                    // IPN text set above.
                                    if (currentRoute != MailAddrType.probDpa)
                                    {
                                        if (cardNotChanged)
                                        {
                                            if (doc_imp_item.pImpFileArchivedDuplicate)
                                            {
                                                errTxt = NaklResource.NaklAlreadyReceivedFromQry + Environment.NewLine;
                                            }
                                            else
                                            {
                                                errTxt = String.Format(NaklResource.DocReceivedKVT, ObjHelper.GetRTFs.GetDocNameOnly(doc_imp_item.pImpFilesCardCode));
                                            }
                                            isErrorMsgByD2Srvc = true;
                                        }
                                        else
                                        {
                                            errTxt = String.Format(NaklResource.DocInDPAProcessing, ObjHelper.GetRTFs.GetDocNameOnly(doc_imp_item.pImpFilesCardCode));
                                            isErrorMsgByD2Srvc = false;
                                        }

                                        errMsg = true;
                                    }
                                    else
                                    {
                                        // On the probDpa route, only cardNotChanged sets a text,
                                        // choosing it by excise form. With cardAlreadyDeleted this
                                        // branch changes nothing.
                                        if (cardNotChanged)
                                        {
                                            if (NaklFunction.IsExciseForm((long)doc_imp_item.pImpFilesIdForm))
                                            {
                                                errTxt = NaklResource.NaklAlreadyReceivedFromERAN + Environment.NewLine;
                                            }
                                            else
                                            {
                                                errTxt = NaklResource.NaklAlreadyReceivedFromQry + Environment.NewLine;
                                            }
                                            isErrorMsgByD2Srvc = true;
                                            errMsg = true;
                                        }
                                    }
                                }
                            }

                            // The reply goes through SendRPL with the transport's isolated message
                            // and OrgEncipherCertSk, for this card only. The flag arguments are
                            // cardNotChanged | cardAlreadyDeleted, and the partner info comes from
                            // the sender header keys.
                            if (errMsg && !docFromDpaQry)
                            {
                                var certSk = mailAnswTransport.OrgEncipherCertSk;

                                SendRPL(_Ctx, mailAnswTransport.IsolatedMessage,
                                    new List<long>() {doc_imp_item.pImpFilesCardCode}, isErrorMsgByD2Srvc, errTxt, null,
                                    false, null, true, null, false, true, certSk,
                                    cardNotChanged | cardAlreadyDeleted, prt,
                                    header.GetValue(MailHeader.HeaderKeys.FileName),
                                    header.HdrKvtDocType != MailHeader.KvtDocType.EsdCollQuit, new PartnerInfo
                                    {
                                        EDRPOU = header.GetValue(MailHeader.HeaderKeys.SndrEDRPOU),
                                        Dept = header.GetValue(MailHeader.HeaderKeys.SndrDept)
                                    }, cardNotChanged | cardAlreadyDeleted, NaklKVTType.UseFileNameGenerationForKvt,
                                    doc_imp_item.pImpFileArchivedDuplicate);
                            }

                            // No KVT receipt is built for DPA-query documents or for EsdCollQuit
                            // mail.
                            if (!docFromDpaQry && !kvtDocument)
                            {
                                // When the import gave no form code, the code and document name
                                // are read from the main table. Any failure there is swallowed,
                                // and idForm and docName keep their current values.
                                if (String.IsNullOrEmpty(idForm))
                                {
                                    try
                                    {
                                        List<NaklMainTableItem> naklDocData = _NaklIntf.GetMainTableDataList(new List<long>() { doc_imp_item.pImpFilesCardCode });
                                        idForm = naklDocData[0].CHARCODE;
                                        docName = naklDocData[0].DocName;
                                    }
                                    catch
                                    {
                                    }
                                }


                                // KvtDppNaklKvt20 mail uses the raw receipt template; all other
                                // mail uses the standard one. The arguments go in this order:
                                // sender EDRPOU, sender name and e-mail, firm EDRPOU and name,
                                // receiver e-mail, current date and time, form code, document
                                // name.
                                string newKvtDocText = string.Format((header.HdrKvtDocType == MailHeader.KvtDocType.KvtDppNaklKvt20) ?
                                    NaklResource.NaklKvt1Raw : NaklResource.NaklKvt1, fromEdrpou, header.GetValue(MailHeader.HeaderKeys.SndrName),
                                    header.GetValue(MailHeader.HeaderKeys.SndrEMail), _Ctx.FirmEDRPOU, _Ctx.FirmName,
                                    header.GetValue(MailHeader.HeaderKeys.RcvrEMail), DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), idForm, docName);

                                // The replaced-version note is appended only to ImpExpDeclaration
                                // receipts.
                                if (isReplaced && header.HdrKvtDocType == MailHeader.KvtDocType.ImpExpDeclaration)
                                {
                                    newKvtDocText += "\r\n" + ZvitSharedResource.DocHasReplaced;
                                }

                                // The receipt header reverses the roles. This firm becomes the
                                // sender, using the original receiver's e-mail, and the original
                                // sender becomes the receiver. The file name, SDO version and any
                                // OrgCid are copied from the incoming header.
                                MailHeader kvtMailHeader = new MailHeader(isAdmin: false, isP2PMode: (globalConfig.InteropMode == PrgInteropMode.interop_P2P));
                                kvtMailHeader.HdrKvtDocType = MailHeader.KvtDocType.NaklKvt20;

                                kvtMailHeader.Add(MailHeader.HeaderKeys.FileName, header.GetValue(MailHeader.HeaderKeys.FileName));
                                kvtMailHeader.Add(MailHeader.HeaderKeys.EDRPOU, _Ctx.FirmEDRPOU);
                                kvtMailHeader.Add(MailHeader.HeaderKeys.SndrEDRPOU, _Ctx.FirmEDRPOU);
                                kvtMailHeader.Add(MailHeader.HeaderKeys.SndrName, _Ctx.FirmName);
                                kvtMailHeader.Add(MailHeader.HeaderKeys.SndrEMail, header.GetValue(MailHeader.HeaderKeys.RcvrEMail));
                                kvtMailHeader.Add(MailHeader.HeaderKeys.RcvrEDRPOU, fromEdrpou);
                                kvtMailHeader.Add(MailHeader.HeaderKeys.RcvrName, header.GetValue(MailHeader.HeaderKeys.SndrName));
                                kvtMailHeader.Add(MailHeader.HeaderKeys.RcvrEMail, header.GetValue(MailHeader.HeaderKeys.SndrEMail));
                                // Same yyyyMMddHHmmss format that is parsed from SndrTm on
                                // incoming mail.
                                kvtMailHeader.Add(MailHeader.HeaderKeys.SndrTm, DateTime.Now.ToString("yyyyMMddHHmmss"));
                                kvtMailHeader.Add(MailHeader.HeaderKeys.CntFiles, "1");
                                kvtMailHeader.Add(MailHeader.HeaderKeys.DocCount, 0);

                                kvtMailHeader.Add(MailHeader.HeaderKeys.DocType, ZvitSharedResource.SubjectReceived);

                                kvtMailHeader.Add(MailHeader.HeaderKeys.SdoDocVer, header.GetValue(MailHeader.HeaderKeys.SdoDocVer));
                                kvtMailHeader.Add(MailHeader.HeaderKeys.ProcSys, "WIN");
                                // OrgCid is copied only when the incoming header has it.
                                string orgCid = header.GetValue(MailHeader.HeaderKeys.OrgCid);
                                if (!string.IsNullOrEmpty(orgCid))
                                {
                                    kvtMailHeader.Add(MailHeader.HeaderKeys.OrgCid, orgCid);
                                }
                                // The receipt is the header block followed by an EDI MIVENO_KVT
                                // message, whose reply body carries status "D" and the receipt
                                // text.
                                Byte[] headerBlock = kvtMailHeader.GetBlock();

                                EDIMessage.MsgItem msgItem = new EDIMessage.MsgItem(EDIMessage.MsgItemType.MIVENO_KVT);
                                ZvitInterface.Doc.EDILikeRpl rpl = new ZvitInterface.Doc.EDILikeRpl();
                                rpl.FileName = header.GetValue(MailHeader.HeaderKeys.FileName);
                                rpl.Status = "D";
                                rpl.RplMessage = newKvtDocText;

                                EDIMessage naklKvtMessage = new EDIMessage(msgItem);
                                msgItem.Body = rpl.ToArray();
                                Byte[] naklKvtMessageBlock = naklKvtMessage.ToBlock();

                                // For example, a 150-byte header block and a 400-byte message
                                // block give a 550-byte packet, with the message at offset 150.
                                Byte[] msgPacket = new Byte[headerBlock.Length + naklKvtMessageBlock.Length];

                                headerBlock.CopyTo(msgPacket, 0);
                                naklKvtMessageBlock.CopyTo(msgPacket, headerBlock.Length);

                                if (!kvtDocument && !docFromDpaQry)
                                {
                                    // The receipt goes to the sender's e-mail through the P2P
                                    // mailbox, with the new .NAKLKVT file name, linked to this
                                    // card.
                                    mailAnswTransport.SendAnswKvt(header.GetValue(MailHeader.HeaderKeys.SndrEMail), newKvtFileName, msgPacket, MailAddrType.P2PMailbox, false, doc_imp_item.pImpFilesCardCode, ZvitSharedResource.SubjectReceived);
                                }

                            }
                        }

                        // A non-stamp certificate name from the transport is saved as the document
                        // signer.
                        if (mailAnswTransport.NonStampSertInfo != null)
                        {
                            _RepsIntf.SaveDocSigner(doc_imp_item.pImpFilesCardCode, mailAnswTransport.NonStampSertInfo.Value.Name);
                        }

                        string portalCode = header.GetValue(MailHeader.HeaderKeys.PortalCode);

                        // The portal code is stored only when the header has one.
                        if (!string.IsNullOrEmpty(portalCode))
                        {
                            _RepsIntf.SetPortalCode(doc_imp_item.pImpFilesCardCode, portalCode);
                        }

                        // Partner data is refreshed only for incoming, non-DPA documents that were
                        // not rejected as an already-received version.
                        if (!deletedOnImport && !docFromDpaQry && moveType == DocMoveType.MD_MOVE_FROM_RCP)
                        {
                            UAExtCertInfo? snder = null;

                            // For non-EsdCollQuit mail, the partner certificate is the transport's
                            // encipher certificate, used only when its extended structure parses
                            // with code 0. For EsdCollQuit mail it is the first signing
                            // certificate.
                            if (header.HdrKvtDocType != MailHeader.KvtDocType.EsdCollQuit)
                            {
                                if (mailAnswTransport.EncipherCert != null &&
                                    UniCryptWrapper.UCL_Cert_GetExtStructB(mailAnswTransport.EncipherCert, ref uaSignOwnerInfo) == 0)
                                {
                                    snder = uaSignOwnerInfo;
                                }
                            }
                            else
                            {
                                if (mailAnswTransport.SignCertList != null && mailAnswTransport.SignCertList.Count > 0)
                                {
                                    snder = mailAnswTransport.SignCertList[0];
                                }
                            }

                            if (snder != null)
                            {
                                CheckUpdate.CheckUpdatePartner(_Ctx, header, snder.Value, mailAnswTransport.EncipherCert, buyerIPN, null);
                            }

                            // An archived duplicate's data is read from the archive table, and all
                            // other cards from the main table. An empty list makes naklTbl[0]
                            // throw, and the catch then returns -1.
                            List<NaklMainTableItem> naklTbl = null;
                            if (doc_imp_item.pImpFileArchivedDuplicate)
                            {
                                naklTbl = ObjHelper.GetNakl.GetArcTableDataList(new List<long>() { doc_imp_item.pImpFilesCardCode });
                            }
                            else
                            {
                                naklTbl = ObjHelper.GetNakl.GetMainTableDataList(new List<long>() { doc_imp_item.pImpFilesCardCode });
                            }

                            string dept = header.GetValue(MailHeader.HeaderKeys.SndrDept, String.Empty);

                            NaklMainTableItem naklH = naklTbl[0];

                            string sndrEdrpou = header.GetValue(MailHeader.HeaderKeys.SndrEDRPOU);

                            // The stored partner is updated only when the sender EDRPOU is known,
                            // and only when a partner with that EDRPOU and department exists for
                            // this firm.
                            if (!String.IsNullOrEmpty(sndrEdrpou))
                            {
                                List<PartnerInfo> ppl = PartnerInfoUpdater.GetPartnerInfoForNaklDocs(naklTbl);

                                //Поставщик или Покупатель
                                ppl[0][PartnerField.DmPartnerMainRow_Longitude] = null;
                                //Применять ПДВ
                                ppl[0].CodeNds = null;
                                //Подписант файла
                                ppl[0][PartnerField.DmPartnerMainRow_WorkPeriodDay] = null;
                                //Подписант ТК
                                ppl[0][PartnerField.DmPartnerMainRow_EmailType7] = null;

                                // The listed fields of the first partner entry are set to null
                                // before the update is applied to the stored partner.
                                IPartner iP = ObjHelper.GetPartner;

                                PartnerDS paDS = iP.GetPartnerDSByEDRPOU(sndrEdrpou, dept, _Ctx.FirmCode);

                                if (paDS != null && paDS.HBPARTNERONE.Count > 0)
                                {
                                    PartnerInfoUpdater.Update(ppl[0], iP, paDS, false);
                                }
                                // Disposed whether or not an update ran; the null-conditional
                                // covers a null lookup.
                                paDS?.Dispose();
                            }
                        }

                        // Marks the card as received for incoming documents and as sent otherwise.
                        _NaklIntf.UpdateNaklRegStatusForSingleDocument(doc_imp_item.pImpFilesCardCode,
                            (moveType == DocMoveType.MD_MOVE_FROM_RCP) ? NaklMoveType.NaklMarkReceived : NaklMoveType.NaklMarkSended,
                            doc_imp_item.pImpFilesIdForm, NaklFunction.IsCoveringForm((long)doc_imp_item.pImpFilesIdForm));

                        // The government file name is saved only for a positive card code whose
                        // import had no cancel code. A version already received was rewritten
                        // above and does not qualify.
                        if (doc_imp_item.pImpFilesCardCode > 0 && doc_imp_item.pImpFilesCancelled == DocImpCancelled.dociDefault)
                        {
                            _RepsIntf.SaveImpFileName(doc_imp_item.pImpFilesCardCode, header.GetValue(MailHeader.HeaderKeys.GovFileName));
                        }

                        // Runs for every covering-form card that reaches this point, including
                        // unchanged or already-deleted ones.
                        PDFExport.ExportDocumentFromMailFilter(_Ctx, doc_imp_item.pImpFilesCardCode, (long)doc_imp_item.pImpFilesIdForm, false);
                    }
                    else
                    {
                        // Non-covering forms get one journal operation with DOC_NULL, the raw body
                        // with no header prepended, and the sender time string. Its return value
                        // becomes result.
                        result = _RepsIntf.AddCardJournalOperWithSendStt(doc_imp_item.pImpFilesCardCode, header.GetValue(MailHeader.HeaderKeys.FileName).ToUpper(), OperFileType.ft_TXTFile, DocSendStt.DOC_NULL,
                            header.GetValue(MailHeader.HeaderKeys.SndrTm), body, null, 2,
                            header.GetValue(MailHeader.HeaderKeys.SndrEDRPOU), null, _Ctx.UserLogin);
                    }

                    // OperationID takes result before it is reset. Depending on the path it holds
                    // a journal code, an invoice code, 0 or -1.
                    KvtData ki = new KvtData
                    {
                        OperationID = result,
                        SendStt = DocSendStt.DOC_NULL,
                        ExchangeMsgWay = exchangeMsgWay
                    };

                    // _ProtData is swapped for a one-item list, so EndProcess handles only this
                    // document. The finally block restores the caller's list even when EndProcess
                    // throws.
                    List<KvtData> oldData = _ProtData;
                    try
                    {
                        _ProtData = new List<KvtData>() { ki };
                        ((IMailProcessor)this).EndProcess(prt);
                    }
                    finally
                    {
                        _ProtData = oldData;
                    }
                    // After EndProcess the method returns 0, whatever journal code result held.
                    result = 0;
                    return result;
                }
            }
            catch (Exception ex)
            {
                // The log entry is tagged with className followed by the method name.
                Logger.LogException(className + "ImportNalNakl", ex);
                result = -1;
            }

            // Reached when the document has no DECLAR/DECLARHEAD node, which returns -1, or after
            // a caught exception.
            return result;
        }
        #endregion
    }
}
