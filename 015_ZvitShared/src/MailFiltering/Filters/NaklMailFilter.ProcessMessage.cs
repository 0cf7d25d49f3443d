/*
 * Routes one received invoice-related mail message to a handler chosen by the header's storage
 * type and document type. A standard file whose name yields a covering form code is handled first,
 * either as a cancellation that re-imports the document or as a receipt turned into a protocol
 * entry. Other messages fall through to delivery receipts, post-office delivery protocols,
 * htNALUNI imports, content-typed invoices and packaged SDO invoices. Protocol entries reach
 * EndProcess by swapping the shared _ProtData list for a one-item list and restoring it
 * afterwards. The isolated message result starts as Failed and is raised by branches that
 * complete.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Xml;
using System.Data;
using System.Linq;
using System.IO;
using System.Globalization;
using MELVILIA.Transport;
using MELVILIA.Config;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitShared.Mechanics;
using ZvitInterface.RTFDoc;
using ZvitDocFlowInterface.Rst;
using ZvitInterface.DocFlow;
using ZvitInterface.UniCrypt;
using ZvitInterface.MessageParsingData;
using ZvitShared.MessageParsing;
using Mail = ZvitInterface.Mail;
namespace ZvitShared.MailFiltering.Filters
{
    public partial class NaklMailFilter : IMailProcessor
    {
        /// <summary>
        /// Returns 0 when the message was handled or deliberately ignored, and -1 when it was
        /// rejected or failed. Otherwise it returns ret, which enters as a caller-supplied value
        /// and may be replaced by an import or journal result on the way. The fileName and form
        /// parameters are also overwritten inside the covering-form branch. The header itself may
        /// be changed (document type, file name) before later branches read it.
        /// </summary>
        private long ProcessMessageInternal(string dataFileName, ExchangeMsgWay exchangeMsgWay, Mail.MailHeader header, byte[] body, byte[] docBody, IMailReceivePrt mailProto, IMailAnswTransport mailAnswTransport, long ret, string fileExt, string fileName, string fName, string form, DocMoveType moveType)
        {
            // Read once and used for the program subtype (Dpa checks), for the interop mode passed
            // as a production flag to header building and op-block parsing, and for the ModernView
            // switch that picks which body is stored.
            IGlobalConfig globalconfig = ObjHelper.GetGlobalConfig;

            string s = header.GetValue(Mail.MailHeader.HeaderKeys.HdrSndDate);
            DateTime sndDate;
            DateTime? dtSndDate;
            // The send date must be exactly fourteen digits in year, month, day, hour, minute,
            // second order. Anything else, including a missing header, leaves dtSndDate null, and
            // that value is later copied into ReceptDate of the protocol entries.
            if (DateTime.TryParseExact(
                header.GetValue(Mail.MailHeader.HeaderKeys.HdrSndDate),
                "yyyyMMddHHmmss",
                CultureInfo.InvariantCulture,
                DateTimeStyles.None,
                out sndDate))
            {
                dtSndDate = sndDate;
            }
            else
            {
                dtSndDate = null;
            }

            // Выравниваем тип документа, если внешние системы выставили тип неправильно.
            if (header.HdrKvtDocType == Mail.MailHeader.KvtDocType.htPOSTAM_DELIVER && header.GetValue(Mail.MailHeader.HeaderKeys.HdrCorepRefFName) != string.Empty)
                header.HdrKvtDocType = Mail.MailHeader.KvtDocType.htFMSG_DPA;

            // Marking the message as Failed before any work means an early return that sets no
            // result, such as the -1 after a logged import error or the catch below, leaves the
            // isolated message reported as failed.
            if (mailAnswTransport.IsolatedMessage != null)
                mailAnswTransport.IsolatedMessage.Result = IsolatedProcessing.MessageProcessResult.Failed;

            // The try covers only the standard-file branch: an exception there is logged and
            // turned into -1. The later document-type branches run outside it and have their own
            // handling.
            try
            {
                // Other storage types skip straight to the document-type checks after the try
                // block.
                switch (header.HdrStType)
                {
                    case Mail.MailHeader.StType.stFileStandart:
                        {
                            // Восстановим имя файла по фрагменту, пришедшему из AdditionalHeader, если таковой имеется.
                            string fullPath = header.GetValue(Mail.MailHeader.HeaderKeys.HdrAddHeader);
                            // When the additional header carries a path, its bare file name
                            // replaces fileName, so the form code below is taken from that name
                            // rather than from the local one.
                            if (!string.IsNullOrEmpty(fullPath))
                                fileName = Path.GetFileNameWithoutExtension(fullPath);

                            // The form code is the eight characters starting at zero-based index
                            // 14 of the file name, upper-cased. A name of 22 characters or fewer
                            // cannot hold it and leaves the switch. For a 30-character name,
                            // characters 14 through 21 become form and the rest are ignored.
                            if (fileName.Length > 22)
                            {
                                form = fileName.Substring(14, 8).ToUpper();

                                // Forms that are not covering forms break out of the switch and
                                // continue with the document-type branches.
                                if (NaklFunction.IsCoveringForm(form))
                                {
                                    long firmEDRPOU, sndEDRPOU;
                                    // Receiver check: both the firm code and the value read from
                                    // HdrRcvEDRPOU (stored in sndEDRPOU) must parse as numbers,
                                    // otherwise the check is skipped. A mismatch rejects the
                                    // message as WrongReceiver with -1. The exception is
                                    // htFMSG_DPA messages, which pass even when the codes differ.
                                    if (long.TryParse(_Ctx.FirmEDRPOU, out firmEDRPOU)
                                        && long.TryParse(header.GetValue(Mail.MailHeader.HeaderKeys.HdrRcvEDRPOU), out sndEDRPOU)
                                        && (sndEDRPOU != firmEDRPOU && header.HdrKvtDocType != Mail.MailHeader.KvtDocType.htFMSG_DPA))
                                    {
                                        if (mailAnswTransport.IsolatedMessage != null)
                                            mailAnswTransport.IsolatedMessage.Result = IsolatedProcessing.MessageProcessResult.WrongReceiver;

                                        return -1;
                                    }

                                    // Cancellation case: the second additional header is "106" or
                                    // "107", or the reference-file header is "1", and the
                                    // cancel-function header is "1". Such a message either finds a
                                    // live registered copy and stops, or re-imports the document
                                    // with the registration data attached.
                                    if ((header.GetValue(Mail.MailHeader.HeaderKeys.HdrAddHeader2, null) == "106" || header.GetValue(Mail.MailHeader.HeaderKeys.HdrAddHeader2, null) == "107" || header.GetValue(Mail.MailHeader.HeaderKeys.HdrCorepRefFName, null) == "1")
                                        && header.GetValue(Mail.MailHeader.HeaderKeys.HdrCancFunction, null) == "1")
                                    {
                                        // dtRegDate stays at MinValue when the document number is
                                        // empty or the receive date does not parse. MinValue is
                                        // turned into a null registration date in the packet data
                                        // below.
                                        DateTime dtRegDate = DateTime.MinValue;
                                        string sNum = header.GetValue(Mail.MailHeader.HeaderKeys.HdrDocNum);
                                        if (!string.IsNullOrEmpty(sNum))
                                        {
                                            if (DateTime.TryParseExact(
                                                header.GetValue(Mail.MailHeader.HeaderKeys.HdrRcvDate),
                                                "yyyyMMddHHmmss",
                                                CultureInfo.InvariantCulture,
                                                DateTimeStyles.None,
                                                out dtRegDate)
                                                )
                                            {
                                                long[] arr;

                                                // Excise documents use the excise registry lookup
                                                // only under the Dpa program subtype. In every other
                                                // case the general lookup is used, with the PN-form
                                                // flag passed along.
                                                if (NaklFunction.IsExciseForm(form) && globalconfig.PrgSubType == GlobalCfgPrgSubType.Dpa)
                                                    arr = _NaklIntf.GetExciseRegisteredDocCodes(dtRegDate, sNum, NaklFunction.IsExciseInvoice(form), _Ctx.FirmCode);
                                                else
                                                    arr = _NaklIntf.GetRegisteredDocCodes(dtRegDate, sNum, NaklFunction.IsPNForm(form), _Ctx.FirmCode);

                                                // Cards already in the dsttRBERP state are moved to
                                                // the trash, and any other card counts as a live
                                                // copy. The loop keeps going after the first live
                                                // copy, so every dsttRBERP card is trashed before 0
                                                // is returned. Example: cards A (dsttRBERP) and B
                                                // (another state) give A trashed, B marked, result
                                                // Successful, return 0. An empty array, or one
                                                // holding only dsttRBERP cards, falls through to the
                                                // import.
                                                bool firstReceieved = false;
                                                foreach (long cardcode in arr)
                                                    if (_RepsIntf.GetDocSTT(cardcode) == DocSendStt.dsttRBERP)
                                                        _RepsIntf.SaveInTrashStatus(_Ctx.IdUser, cardcode, true);
                                                    else
                                                    {
                                                        if (mailAnswTransport.IsolatedMessage != null)
                                                            mailAnswTransport.IsolatedMessage.Result = IsolatedProcessing.MessageProcessResult.Successful;

                                                        firstReceieved = true;
                                                    }

                                                if (firstReceieved)
                                                    return 0;
                                            }

                                        }

                                        // The packet data carries the registration date and number
                                        // found above, the full remote path, an empty receipt list
                                        // and the transport's signer certificates, with FromDPA
                                        // set for ImportNalNakl to use.
                                        NaklPacketData oper = new NaklPacketData
                                        {
                                            DocRegDate = (dtRegDate == DateTime.MinValue) ? null : (DateTime?)dtRegDate,
                                            DocRegNum = sNum,
                                            GovFileName = fullPath,
                                            KvtData = new List<NaklKvtData>(),
                                            SignCertList = mailAnswTransport.SignCertList,
                                            FromDPA = true
                                        };


                                        ZDocImpItem zDocRet;

                                        // The import registers the first documents and is called
                                        // with NaklCheckDuplicateOptions.ModifyOnly and the packet
                                        // data. ret is replaced by its result, and zDocRet
                                        // describes the outcome.
                                        ret = ImportNalNakl(
                                            header, body, docBody,
                                            null, mailAnswTransport,
                                            fName,
                                            exchangeMsgWay,
                                            out zDocRet,
                                            true,
                                            false,
                                            null, false,
                                            null,
                                            null,
                                            true,
                                            mailProto,
                                            null,
                                            NaklCheckDuplicateOptions.ModifyOnly,
                                            form,
                                            oper,
                                            moveType);

                                        // A duplicate import returns 0 without touching the
                                        // isolated result, so that result stays Failed.
                                        if (zDocRet != null && zDocRet.pImpFilesCancelled == DocImpCancelled.Duplicate)
                                            return 0;

                                        // A successful import marks the message Successful. When a
                                        // card code is positive, it also stores the transport's
                                        // encryption certificate against that card.
                                        if (zDocRet != null && !zDocRet.HasError)
                                        {
                                            if (mailAnswTransport.IsolatedMessage != null)
                                                mailAnswTransport.IsolatedMessage.Result = IsolatedProcessing.MessageProcessResult.Successful;

                                            if (zDocRet.pImpFilesCardCode > 0)
                                                ObjHelper.DocCryptCert.SaveDocCryptCert(zDocRet.pImpFilesCardCode, mailAnswTransport.EncipherCert);

                                            return 0;
                                        }

                                        // The log entry lists the fixed message, the file name,
                                        // the cancel state of the import and each import error on
                                        // its own line. A null zDocRet yields only the first two
                                        // lines.
                                        StringBuilder errorMsg = new StringBuilder(
                                            "Document had been queried from ERPN, but has error occured.");
                                        errorMsg.AppendLine();
                                        errorMsg.AppendLine(header.GetValue(Mail.MailHeader.HeaderKeys.HdrFName));
                                        if (zDocRet != null)
                                        {
                                            errorMsg.AppendLine(zDocRet.pImpFilesCancelled.ToString());

                                            if (zDocRet.ErrorList != null)
                                            {
                                                errorMsg.AppendLine("Import errors:");
                                                foreach (string error in zDocRet.ErrorList)
                                                    errorMsg.AppendLine(error);
                                            }
                                        }

                                        // The same failure is written to the log and shown in the
                                        // mail protocol under the message subject. Then -1 is
                                        // returned with the result still Failed.
                                        Logger.LogError(className + "ProcessMessageInternal", errorMsg.ToString());
                                        mailProto.AddText(
                                            header.GetValue(Mail.MailHeader.HeaderKeys.HdrSubject),
                                            "Помилка імпорту файла: " + header.GetValue(Mail.MailHeader.HeaderKeys.HdrFName, ""));

                                        return -1;
                                    }

                                    // The three flags default to "0" when absent. A value that is
                                    // not an integer makes Convert.ToInt32 throw, which the outer
                                    // catch turns into -1. rejFlag drives the send state,
                                    // acceptFlag the accepted flag and finFlag whether the receipt
                                    // is final.
                                    int rejFlag = Convert.ToInt32(header.GetValue(Mail.MailHeader.HeaderKeys.HdrRejFlag, "0"));
                                    int acceptFlag = Convert.ToInt32(header.GetValue(Mail.MailHeader.HeaderKeys.HdrCampaccept, "0"));
                                    int finFlag = Convert.ToInt32(header.GetValue(Mail.MailHeader.HeaderKeys.HdrFinFlag, "0"));

                                    // The primary document is looked up in the journal by the
                                    // receipt's file name across the bundled and child
                                    // organisations, with Union dropping codes present in both
                                    // lists. A result below 1 means no document matched and is
                                    // handled further down.
                                    long cardCode = _RTFIface.GetPrimaryDocCardCodeFromJrnByFileName(
                                            header.GetValue(Mail.MailHeader.HeaderKeys.HdrFName),
                                            _Ctx.BundledOrgCodes.Union(_Ctx.ChildOrgCodes).ToList());

                                    // Both alternatives need an existing card. Either it has an
                                    // ERP-to-ED import operation, is an invoice form and is not in
                                    // dsttDELAY, or it has an ERP excise import operation and is
                                    // an excise form. Only then is the htFMSG_DPA check below
                                    // applied.
                                    if (cardCode > 0
                                        && ((_RepsIntf.CheckDocHasOperation(cardCode,
                                        (long)DocOperType.otImportERPToED) && NaklFunction.IsNaklForm(form)
                                        && _RepsIntf.GetDocSTT(cardCode) != DocSendStt.dsttDELAY)
                                            || (_RepsIntf.CheckDocHasOperation(cardCode,
                                            (long)DocOperType.otImportERPExcise) && NaklFunction.IsExciseForm(form))))
                                    {
                                        if (header.HdrKvtDocType == Mail.MailHeader.KvtDocType.htFMSG_DPA)
                                        {
                                            // Тихо игнорируем квитирование, если самоквит уже не в подписанте.
                                            if (ObjHelper.GetNakl.HasSignAddAnybodyAction(cardCode) == false)
                                            {
                                                if (mailAnswTransport.IsolatedMessage != null)
                                                    mailAnswTransport.IsolatedMessage.Result = IsolatedProcessing.MessageProcessResult.Successful;

                                                return 0;
                                            }
                                        }
                                    }

                                    // A final receipt with rejFlag 2 for an excise form that
                                    // already has an ERP-to-ED import operation is acknowledged as
                                    // Successful and dropped when it arrives as htFMSG_DPA. Other
                                    // combinations continue.
                                    if (cardCode > 0 && finFlag > 0 && rejFlag == 2)
                                        if (NaklFunction.IsExciseForm(form) && _RepsIntf.CheckDocHasOperation(cardCode, (long)DocOperType.otImportERPToED)
                                            && header.HdrKvtDocType == Mail.MailHeader.KvtDocType.htFMSG_DPA)
                                        {
                                            if (mailAnswTransport.IsolatedMessage != null)
                                                mailAnswTransport.IsolatedMessage.Result = IsolatedProcessing.MessageProcessResult.Successful;

                                            return 0;
                                        }

                                    // Without a matching document, a GNAUNNRK group form with
                                    // rejFlag 2 returns -1 and stays Failed. Otherwise rejFlag
                                    // below 2 gives WrongReceiver, and over the internet route the
                                    // body decoded as Windows-1251 text is shown in the protocol.
                                    // Higher rejFlag values give CouldntAttach. Either way the
                                    // answer is passed to ProcessFJ14AnswFromGNAU and 0 is
                                    // returned.
                                    if (cardCode < 1)
                                    {
                                        if (NaklFunction.IsGNAUNNRKGrpCode(form) && rejFlag == 2)
                                            return -1;

                                        if (rejFlag < 2)
                                        {
                                            if (exchangeMsgWay == ExchangeMsgWay.emwInternet)
                                                mailProto.AddText(header.GetValue(Mail.MailHeader.HeaderKeys.HdrSubject), System.Text.Encoding.GetEncoding(1251).GetString(docBody));

                                            if (mailAnswTransport.IsolatedMessage != null)
                                                mailAnswTransport.IsolatedMessage.Result = IsolatedProcessing.MessageProcessResult.WrongReceiver;
                                        }
                                        else if (mailAnswTransport.IsolatedMessage != null)
                                            mailAnswTransport.IsolatedMessage.Result = IsolatedProcessing.MessageProcessResult.CouldntAttach;

                                        ProcessFJ14AnswFromGNAU(body, docBody, mailProto, header, exchangeMsgWay, acceptFlag != 1);
                                        return 0;
                                    }

                                    // opctx collects what the protocol needs for this receipt:
                                    // form code, receive date from the header, the delayed and
                                    // DPA-receipt flags, header fields for the transport record,
                                    // the card, sender code and SDO document version. Its states
                                    // are then refined by the flags and the receipt body.
                                    KvtData opctx = new KvtData
                                    {
                                        CharCode = form,
                                        ReceptDate = dtSndDate,
                                        IsDelay = true,
                                        IsDPAKvt = true
                                    };
                                    // SND_DATE keeps the raw header string with an empty default.
                                    // The final-receipt branches parse it again to overwrite
                                    // ReceptDate.
                                    opctx.TrHeadFields.Add("SND_DATE", header.GetValue(Mail.MailHeader.HeaderKeys.HdrSndDate, ""));
                                    opctx.TrHeadFields.Add("DOCRNN", header.GetValue(Mail.MailHeader.HeaderKeys.HdrDocNum, ""));

                                    opctx.CardCode = cardCode;
                                    opctx.SndEdrpou = header.GetValue(Mail.MailHeader.HeaderKeys.HdrSndOrgEDRPOU, null);
                                    // Any nonzero finFlag, negative values included, makes the
                                    // receipt final.
                                    opctx.IsFinKvt = finFlag != 0;
                                    // acceptFlag 1 marks the receipt as not accepted; 0, 2 or any
                                    // other value gives IsAccepted true.
                                    opctx.IsAccepted = (acceptFlag != 1);
                                    opctx.TrHeadFields.Add("SUBJECT", header.GetValue(Mail.MailHeader.HeaderKeys.HdrSubject, string.Empty));
                                    opctx.TrHeadFields.Add("SND_NAME", header.GetValue(Mail.MailHeader.HeaderKeys.HdrSndName, string.Empty));
                                    opctx.SdoDocVer = header.SdoDocVer;

                                    bool isWaybill = NaklFunction.IsWaybill(form);
                                    // rejFlag sets the initial send state. Both 2 and any value
                                    // outside 1 to 4 give dsttC14, so rejFlag 0 and rejFlag 7
                                    // behave alike. Later branches may replace this state.
                                    switch (rejFlag)
                                    {
                                        case 1: opctx.SendStt = DocSendStt.dsttSignRejected; break;
                                        case 2: opctx.SendStt = DocSendStt.dsttC14; break;
                                        case 3: opctx.SendStt = DocSendStt.dsttCHPH; break;
                                        case 4: opctx.SendStt = DocSendStt.dsttReSent; break;
                                        default: opctx.SendStt = DocSendStt.dsttC14; break;
                                    }

                                    // kvtDateType is passed to every ParseFinKvt call. It also
                                    // decides below whether the stored body gets an extra header
                                    // block.
                                    string kvtDateType = header.GetValue(Mail.MailHeader.HeaderKeys.HdrKvtDateType);

                                    // Three cases follow: final and accepted, final and rejected,
                                    // and not final. Each ends with a NaklStt, and the send state
                                    // may also be changed.
                                    if (opctx.IsFinKvt)
                                    {
                                        if (opctx.IsAccepted)
                                        {
                                            opctx.NaklStt = NaklStatus.essDPAKvt;
                                            // For waybills the signer count decides the state.
                                            // Certificates whose EDRPOU equals the firm's,
                                            // compared case-insensitively, are ours; the rest are
                                            // the client's. Example: four certificates with one
                                            // ours give three client signatures, yielding
                                            // dsttDPAKvtWithTwoSign, Post2ProcSuccessful and
                                            // essDPAKvtAccepted. Two client signatures give
                                            // dsttDPAKvtWithOneSign, and other counts keep the
                                            // state from rejFlag.
                                            if (isWaybill)
                                            {
                                                int ourSignCount = 0;
                                                foreach (UAExtCertInfo certInfo in mailAnswTransport.SignCertList)
                                                    if (String.Compare(certInfo.EDRPOU, _Ctx.FirmEDRPOU, true) == 0)
                                                        ourSignCount++;

                                                int clientSignCount = mailAnswTransport.SignCertList.Count - ourSignCount;

                                                switch (clientSignCount)
                                                {
                                                    case 2:
                                                        opctx.SendStt = DocSendStt.dsttDPAKvtWithOneSign;
                                                        break;
                                                    case 3:
                                                        opctx.SendStt = DocSendStt.dsttDPAKvtWithTwoSign;
                                                        opctx.Post2ProcSuccessful = true;
                                                        opctx.NaklStt = NaklStatus.essDPAKvtAccepted;
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                // For other forms the registration number and
                                                // receive date are taken from the header when
                                                // present, then ParseFinKvt reads the receipt body
                                                // into opctx. A registration-break message overrides
                                                // both the operation and the invoice state.
                                                string exRegNum = header.GetValue(Mail.MailHeader.HeaderKeys.HdrDocNum);
                                                DateTime regDate;
                                                if (DateTime.TryParseExact(
                                                    opctx.TrHeadFields["SND_DATE"],
                                                    "yyyyMMddHHmmss",
                                                    CultureInfo.InvariantCulture,
                                                    DateTimeStyles.None,
                                                    out regDate))
                                                    opctx.ReceptDate = regDate;

                                                if (!string.IsNullOrEmpty(exRegNum))
                                                    opctx.RegNum = exRegNum;

                                                FinKvtParseHelper.ParseFinKvt(docBody, opctx, kvtDateType);

                                                if (opctx.HasRegBreakMessage)
                                                {
                                                    opctx.OperType = DocSendStt.dsttRBERP;
                                                    opctx.NaklStt = NaklStatus.essRB;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A rejected final receipt always ends as
                                            // essDPAKvtRejected. Only a waybill with rejFlag 4
                                            // also changes the send state and marks
                                            // post-processing as failed.
                                            if (isWaybill && rejFlag == 4)
                                            {
                                                opctx.SendStt = DocSendStt.dsttDPAKvtRejected;
                                                opctx.Post2ProcFailed = true;
                                            }
                                            opctx.NaklStt = NaklStatus.essDPAKvtRejected;
                                        }
                                    }
                                    else
                                    {
                                        // Non-final waybills map the two basic states to their
                                        // without-final-message variants: dsttSignRejected to the
                                        // rejected one and dsttC14 to the accepted one. dsttCHPH
                                        // and dsttReSent stay as they are.
                                        if (isWaybill)
                                        {
                                            if (opctx.SendStt == DocSendStt.dsttSignRejected)
                                            {
                                                opctx.SendStt = DocSendStt.dsttDPAKvtWithoutFinMsgRejected;
                                            }
                                            else if (opctx.SendStt == DocSendStt.dsttC14)
                                            {
                                                opctx.SendStt = DocSendStt.dsttDPAKvtWithoutFinMsgAccepted;
                                            }
                                        }
                                        else if ((opctx.IsAccepted) && (opctx.SendStt == DocSendStt.dsttC14))
                                        {
                                            // A non-final, accepted, non-waybill receipt in
                                            // dsttC14 is saved but parked. The C14 state moves
                                            // into OperType and the send state becomes dsttDELAY.
                                            // That keeps the comment past the clearing step below
                                            // and makes the body be parsed again before
                                            // registration.
                                            opctx.Comment = "ДОКУМЕНТ ЗБЕРЕЖЕНО, АЛЕ НЕ ПРИЙНЯТО";
                                            opctx.OperType = opctx.SendStt;
                                            opctx.SendStt = DocSendStt.dsttDELAY;
                                            string exSendDate = header.GetValue(Mail.MailHeader.HeaderKeys.HdrSndDate);
                                            string exRegNum = header.GetValue(Mail.MailHeader.HeaderKeys.HdrDocNum);
                                            DateTime regDate;
                                            if (DateTime.TryParseExact(
                                                opctx.TrHeadFields["SND_DATE"],
                                                "yyyyMMddHHmmss",
                                                CultureInfo.InvariantCulture,
                                                DateTimeStyles.None,
                                                out regDate))
                                                opctx.ReceptDate = regDate;

                                            if (!string.IsNullOrEmpty(exRegNum))
                                                opctx.RegNum = exRegNum;

                                            FinKvtParseHelper.ParseFinKvt(docBody, opctx, kvtDateType);

                                            if (opctx.HasRegBreakMessage)
                                            {
                                                opctx.OperType = DocSendStt.dsttRBERP;
                                            }
                                        }

                                        // Non-final receipts end as essRB when a
                                        // registration-break message was found, otherwise as
                                        // essDPAKvtAccepted.
                                        if (opctx.HasRegBreakMessage)
                                            opctx.NaklStt = NaklStatus.essRB;
                                        else opctx.NaklStt = NaklStatus.essDPAKvtAccepted;
                                    }

                                    opctx.FileName = header.GetValue(Mail.MailHeader.HeaderKeys.HdrFName).ToUpper();
                                    // Only the parked dsttDELAY case keeps its comment text; every
                                    // other path registers with an empty comment.
                                    if (opctx.SendStt != DocSendStt.dsttDELAY)
                                        opctx.Comment = "";
                                    // AutoKvt marks receipts that arrived typed as htFMSG_DPA.
                                    opctx.AutoKvt = header.HdrKvtDocType == Mail.MailHeader.KvtDocType.htFMSG_DPA;

                                    // Unless the date type is exactly "WIN" (a missing value
                                    // counts as not "WIN"), a new header block carrying only the
                                    // date type is written in front of the raw body. Example: a
                                    // 40-byte block and a 1000-byte body give a 1040-byte Body,
                                    // with the original bytes starting at offset 40.
                                    if (kvtDateType != "WIN")
                                    {
                                        Mail.MailHeader header2write = new Mail.MailHeader(false,
                                            globalconfig.InteropMode == PrgInteropMode.Production)
                                        {
                                            { Mail.MailHeader.HeaderKeys.HdrKvtDateType, kvtDateType }
                                        };

                                        byte[] authHeader = header2write.GetBlock();
                                        opctx.Body = new Byte[authHeader.Length + body.Length];
                                        authHeader.CopyTo(opctx.Body, 0);
                                        body.CopyTo(opctx.Body, authHeader.Length);
                                    }
                                    else
                                    {
                                        opctx.Body = body;
                                    }

                                    // Final or parked receipts are parsed once more, and a
                                    // cancellation message found here overrides the operation and
                                    // invoice state with the RD values. Some forms are then
                                    // forwarded to the counterparty: D2, excise update,
                                    // IsAlcoExciseInvoice and IsFuelExciseInvoice forms that the
                                    // buyer registers, when the message is not htFMSG_DPA.
                                    if (opctx.IsFinKvt || opctx.SendStt == DocSendStt.dsttDELAY) // Разбираем накладную, полученную в квитировании для переобработки
                                    {
                                        FinKvtParseHelper.ParseFinKvt(docBody, opctx, kvtDateType);
                                        if (opctx.HasRegCancelMessage)
                                        {
                                            opctx.OperType = DocSendStt.dsttRDERP;
                                            opctx.NaklStt = NaklStatus.essRD;
                                        }

                                        if (NaklFunction.IsD2Form(opctx.CharCode) || NaklFunction.IsExciseUpdate(opctx.CharCode) 
                                            || NaklFunction.IsAlcoExciseInvoice(opctx.CharCode) || NaklFunction.IsFuelExciseInvoice(opctx.CharCode))
                                        {
                                            if (header.HdrKvtDocType != Mail.MailHeader.KvtDocType.htFMSG_DPA && _NaklIntf.GetNaklDocProps(opctx.CardCode, opctx.CharCode).RegisteringByBuyer)
                                            {
                                                string recipientEDRPOU;

                                                // If the document went out through SWinED, the
                                                // receipt is relayed through SendDPAKvtAcrossPostamt
                                                // with the header's rejection flag (default "1").
                                                // Otherwise it goes through SDO when the document
                                                // was sent by SDO or the program is the Dpa subtype.
                                                if (_RepsIntf.IsDocSentBySWinED(opctx.CardCode, out recipientEDRPOU))
                                                    SendDPAKvtAcrossPostamt(mailAnswTransport, recipientEDRPOU, opctx.CardCode, body, Convert.ToInt16(header.GetValue(Mail.MailHeader.HeaderKeys.HdrRejFlag, "1")), true);
                                                else
                                                if (_RepsIntf.IsDocSentBySDO(opctx.CardCode, ref recipientEDRPOU) || globalconfig.PrgSubType == GlobalCfgPrgSubType.Dpa)
                                                {
                                                    // Under the Dpa subtype with no recipient found, the
                                                    // receipt file name is used as the recipient value.
                                                    if (string.IsNullOrEmpty(recipientEDRPOU) && globalconfig.PrgSubType == GlobalCfgPrgSubType.Dpa)
                                                        recipientEDRPOU = opctx.FileName;

                                                    SendDPAKvtAcrossSDO(mailAnswTransport, opctx.FileName, recipientEDRPOU, opctx.CardCode, body, true);
                                                }
                                            }
                                        }
                                    }

                                    // For receipts whose state became dsttSignReceived, dsttC15EX
                                    // or dsttECHR, the receipt body is also imported as an XML
                                    // document and given a journal operation. With several bundled
                                    // organisations the owner is the IDORG of the receipt's card;
                                    // otherwise it is the current firm.
                                    if ((opctx.SendStt == DocSendStt.dsttSignReceived)
                                        || (opctx.SendStt == DocSendStt.dsttC15EX)
                                        || (opctx.SendStt == DocSendStt.dsttECHR))
                                    {
                                        long curIdWK = _Ctx.FirmCode;
                                        if (_Ctx.BundledOrgCodes.Count > 1 && opctx.CardCode > 0)
                                        {
                                            Dictionary<string, object> fields = (Dictionary<string, object>)_RepsIntf.GetCardFieldsData(opctx.CardCode, "IDORG");
                                            curIdWK = Convert.ToInt64(fields["IDORG"]);
                                        }

                                        ZDocImpItem imp = ObjHelper.GetReps.ImportXMLDoc(
                                            fileName,
                                            docBody,
                                            curIdWK,
                                            false,
                                            false,
                                            null,
                                            _Ctx.IdUser,
                                            DocMoveType.dmtNone);
                                        // Journal registration happens only when the import
                                        // produced a card. The state is dsttKvtAccepted when the
                                        // Campaccept header is exactly "1", and dsttKvtRejected
                                        // for anything else.
                                        if (imp.pImpFilesCardCode > 0)
                                        {
                                            DocSendStt docSendStt;

                                            if (header.GetValue(Mail.MailHeader.HeaderKeys.HdrCampaccept).Equals("1"))
                                                docSendStt = DocSendStt.dsttKvtAccepted;
                                            else
                                                docSendStt = DocSendStt.dsttKvtRejected;

                                            ObjHelper.GetReps.AddCardJournalOperWithSendStt(
                                                imp.pImpFilesCardCode,
                                                fileName,
                                                OperFileType.oftDocument,
                                                docSendStt,
                                                string.Empty,
                                                body,
                                                null,
                                                1,
                                                header.GetValue(Mail.MailHeader.HeaderKeys.HdrSndOrgEDRPOU),
                                                null,
                                                _Ctx.UserLogin, exchangeMsgWay);
                                            ObjHelper.DocCryptCert.SaveDocCryptCert(imp.pImpFilesCardCode,
                                                mailAnswTransport.EncipherCert);

                                        }
                                    }

                                    // Register received finnancial protocol
                                    opctx.DataFileName = dataFileName;
                                    opctx.ExchangeMsgWay = exchangeMsgWay;
                                    // EndProcess works on _ProtData, so the list is replaced by
                                    // one holding just this receipt. The finally block puts the
                                    // caller's list back even when EndProcess throws.
                                    List<KvtData> tmpKvt = _ProtData;
                                    try
                                    {
                                        _ProtData = new List<KvtData> { opctx };
                                        ((IMailProcessor)this).EndProcess(mailProto);
                                    }
                                    finally
                                    {
                                        _ProtData = tmpKvt;
                                    }

                                    // Reaching here means the receipt was registered, so the
                                    // method reports success and returns 0.
                                    if (mailAnswTransport.IsolatedMessage != null)
                                        mailAnswTransport.IsolatedMessage.Result = IsolatedProcessing.MessageProcessResult.Successful;

                                    return 0;
                                }
                            }
                        }
                        // Reached for short names and non-covering forms; execution continues with
                        // the document-type branches.
                        break;
                }
            }
            catch (Exception e)
            {
                // Any exception inside the standard-file branch is logged with the file name and
                // document type and ends the call with -1.
                Logger.LogException(className + "ProcessMessageInternal", e, "Error occured in trying to import document: " + header.GetValue(Mail.MailHeader.HeaderKeys.HdrFName) + ", type: " + header.HdrKvtDocType);
                return -1;
            }


            // Delivery receipts of the verification type and the two NALUPD types are handled
            // here. Without a file name nothing can be matched, so ret goes back unchanged.
            if (header.HdrKvtDocType == Mail.MailHeader.KvtDocType.htFMSG_Verify
                || header.HdrKvtDocType == Mail.MailHeader.KvtDocType.htNALUPDCRYPT
                || header.HdrKvtDocType == Mail.MailHeader.KvtDocType.htNALUPDCERT)
            {
                // Регистрация квитирования о доставке
                string docFileName = header.GetValue(Mail.MailHeader.HeaderKeys.HdrFName);
                if (string.IsNullOrEmpty(docFileName))
                    return ret;

                // The document is searched first by file name within the firm. A code of 0 or less
                // triggers the journal lookup across bundled and child organisations.
                long cardCode = (_NaklIntf.CheckDocByFileName(docFileName, _Ctx.FirmCode));

                if (cardCode <= 0)    // попробуем по родительскому документу
                {
                    cardCode = ObjHelper.GetRTFs.GetPrimaryDocCardCodeFromJrnByFileName(
                        docFileName,
                        _Ctx.BundledOrgCodes.Union(_Ctx.ChildOrgCodes).ToList());
                }
                // Success is set before knowing whether a card matched; a missing card overwrites
                // it with CouldntAttach further down.
                if (mailAnswTransport.IsolatedMessage != null)
                    mailAnswTransport.IsolatedMessage.Result = IsolatedProcessing.MessageProcessResult.Successful;
                if (cardCode > 0)
                {
                    // Квитирование о доставке
                    string amountFlag = header.GetValue(MailHeader.HeaderKeys.HdrRejFlag, "");
                    KvtData protData = new KvtData();
                    // Only rejection flags "1" and "2" are registered. Any other value, the empty
                    // default included, returns ret with the message already marked Successful.
                    if (amountFlag != "1" && amountFlag != "2")
                    {
                        return ret;
                    }
                    else
                    {
                        // A receipt for an older signature version is dropped with 0, unless
                        // IsAdd2RegisteringByBuyer holds for the card. Example: stored version 3
                        // with header "2" drops it, while header "3" or "5" continues. A header
                        // that does not parse leaves verNum at 0, so any stored version of 1 or
                        // more drops it.
                        string SdoDocVer = header.GetValue(MailHeader.HeaderKeys.HdrSdoDocVer);
                        if (!string.IsNullOrEmpty(SdoDocVer))
                        {
                            long docVer = _RepsIntf.GetDocSignVer(cardCode);
                            long.TryParse(SdoDocVer.Trim(), out long verNum);
                            if (docVer > -1 && docVer > verNum && !_NaklIntf.IsAdd2RegisteringByBuyer(cardCode))
                                return 0;
                        }

                        // The current exchange code for the EDO route is nullable. A null value
                        // compares unequal to xchgNone in the check further down.
                        DFXchgCode? etalonRoute = MELVILIA.Config.MELVILIAEnvironment.GetObject<IDFDocs>()
                            .GetCurXchgCode(_Ctx.FirmCode, cardCode, SDoc.sdocNakl, RTFDocRoute.rtfdrEDO);
                        int sendStatus = ObjHelper.GetReps.GetDocSendStt(cardCode);
                        bool isAdd2RegisteringByBuyer = _NaklIntf.IsAdd2RegisteringByBuyer(cardCode);

                        int maxRoute, curRoute;

                        // Flag "1" registers the receipt as dsttSignRejected and may move the
                        // invoice to essMailed.
                        if (amountFlag.Equals("1"))
                        {
                            _NaklIntf.GetNaklSendStatuses(cardCode, null, out maxRoute, out curRoute);

                            protData = new KvtData();
                            protData.ReceptDate = dtSndDate;
                            protData.IsDelay = true;
                            protData.CardCode = cardCode;
                            protData.FileName = header.GetValue(MailHeader.HeaderKeys.HdrFName).ToUpper();
                            protData.SndEdrpou = header.GetValue(MailHeader.HeaderKeys.HdrSndEDRPOU);
                            protData.Body = body;
                            // The address type is primary unless the cancel-function header is
                            // exactly "TICKET".
                            protData.AddrType = MailAddrType.matPrimary;
                            if (header.GetValue(MailHeader.HeaderKeys.HdrCancFunction) == "TICKET")
                                protData.AddrType = MailAddrType.matTicket;
                            protData.SdoDocVer = header.SdoDocVer;

                            // For a card where IsAdd2RegisteringByBuyer holds, whose highest route
                            // status is 12 and whose route is EDO, the invoice state is left
                            // unchanged.
                            if (isAdd2RegisteringByBuyer && maxRoute == 12 && ObjHelper.GetRTFs.GetDocRoute(cardCode) == RTFDocRoute.rtfdrEDO)
                            {
                                protData.NeedLeaveSameState = true;
                            }
                            else
                            {
                                string sCorrAccept = header.GetValue(MailHeader.HeaderKeys.HdrOtherFlags);
                                int corrAccept;
                                // A missing or non-numeric other-flags header becomes
                                // int.MinValue, so it cannot equal 0 and cannot satisfy the first
                                // condition.
                                if (string.IsNullOrEmpty(sCorrAccept) || !int.TryParse(sCorrAccept, out corrAccept))
                                    corrAccept = int.MinValue;

                                // The state is left as is in three cases: the other-flags value is
                                // 0 and the route is not xchgNone (a null route counts), the
                                // current route is already an amounts answer, or the send status
                                // is dsttDELAY. Otherwise the invoice becomes essMailed before
                                // registration.
                                if ((corrAccept == 0 && etalonRoute != DFXchgCode.xchgNone)
                                    || curRoute == (int)NaklStatus.essAmountsAccepted
                                    || curRoute == (int)NaklStatus.essAmountsRejected
                                    || sendStatus == (int)DocSendStt.dsttDELAY)
                                {
                                    protData.NeedLeaveSameState = true;
                                }
                                else
                                {
                                    _NaklIntf.SetNaklSendStatus(cardCode, null,
                                        NaklStatus.essMailed);
                                }
                            }

                            // The entry carries ret as its operation id and no comment, then goes
                            // through EndProcess on its own.
                            protData.Comment = null;
                            protData.OperationID = ret;
                            protData.SendStt = DocSendStt.dsttSignRejected;
                            protData.ExchangeMsgWay = exchangeMsgWay;
                            List<KvtData> tmpKvt = _ProtData;
                            try
                            {
                                _ProtData = new List<KvtData> { protData };
                                ((IMailProcessor)this).EndProcess(mailProto);
                            }
                            finally
                            {
                                _ProtData = tmpKvt;
                            }

                            // Если есть связанная decl1, то тоже регистрируем операцию для нее
                            long docDecl1Code = ObjHelper.GetNakl.GetCorrespDod1(cardCode);
                            // The linked decl1 entry, with state dstt19, is added after _ProtData
                            // has been restored. It therefore joins the caller's list rather than
                            // being processed here. Codes below 0 skip this step.
                            if (docDecl1Code > -1)
                            {
                                protData = new KvtData();
                                protData.IsDelay = true;
                                protData.CardCode = docDecl1Code;
                                protData.FileName = header.GetValue(MailHeader.HeaderKeys.HdrFName).ToUpper();
                                protData.SndEdrpou = header.GetValue(MailHeader.HeaderKeys.HdrSndEDRPOU);
                                protData.Body = body;
                                protData.Comment = null;
                                protData.OperationID = ret;
                                protData.SendStt = DocSendStt.dstt19;
                                protData.ExchangeMsgWay = exchangeMsgWay;
                                _ProtData.Add(protData);
                            }

                            // A handled flag-"1" receipt returns 0 through the final return.
                            ret = 0;
                        }
                        else // значит amountFlag = "2"
                        {
                            // Flag "2" carries an amounts answer, read as Windows-1251 text. The
                            // fixed Ukrainian notice text is stored as the reason for a rejection;
                            // any other body must be an XML reply.
                            string docText = Encoding.GetEncoding(1251).GetString(docBody);
                            bool procMsgOk = false;
                            byte[] newBody = docBody;

                            if (docText != "Ваше повідомлення не було доставлено, оскільки було вказано неправильний ІПН для данного контрагента. Будь ласка, перевірте поле ІПН та відправте документ ще раз")
                            {
                                try
                                {
                                    // The reply must contain NAKL_RPL/IMPORT_STATUS; without it
                                    // ret is returned and nothing is registered. Any parse or
                                    // conversion error in this block also returns ret through the
                                    // catch.
                                    XmlDocument xmlDoc = XmlUtils.Load(docBody);
                                    XmlNode okNode = xmlDoc.SelectSingleNode("//NAKL_RPL/IMPORT_STATUS");

                                    if (okNode == null)
                                        return ret;

                                    // The status text must read true or false, in any letter case,
                                    // for Convert.ToBoolean. Other text throws and ends in the
                                    // catch.
                                    procMsgOk = Convert.ToBoolean(okNode.LastChild.Value);
                                    XmlNode rplNode = xmlDoc.SelectSingleNode("//NAKL_RPL/RPL_TEXT");
                                    if (rplNode != null)
                                    {
                                        // RPL_TEXT replaces the stored body with its own text
                                        // re-encoded as Windows-1251. For a negative status that
                                        // text also yields the reason.
                                        newBody = Encoding.GetEncoding(1251).GetBytes(rplNode.FirstChild.Value);

                                        if (!procMsgOk && !string.IsNullOrEmpty(rplNode.FirstChild.Value))
                                            protData.Reason = GetKvtReason(rplNode.FirstChild.Value);
                                    }

                                    // On a positive answer for D2 forms where IsD2FormBef2015 is
                                    // false, and when the highest route status is not 12, the
                                    // DOCINC node is decoded from Base64. It is then stored as
                                    // SIGNFILE of the first sign row.
                                    if (procMsgOk)
                                    {
                                        long formcode = _RepsIntf.GetFormCodeByCardCode(cardCode);
                                        // Только кассовки для Д2
                                        if (NaklFunction.IsD2Form(formcode) && !NaklFunction.IsD2FormBef2015(formcode))
                                        {
                                            XmlNode nodeIncoming;

                                            _NaklIntf.GetNaklSendStatuses(cardCode, null,
                                                out int _maxKvitType, out int _curKvitType);

                                            if (_maxKvitType != 12)
                                            {
                                                // При положительном ответе сохраняем исходящее
                                                nodeIncoming = xmlDoc.SelectSingleNode("//NAKL_RPL/DOCINC");
                                                if (nodeIncoming != null && nodeIncoming.FirstChild != null &&
                                                    !string.IsNullOrEmpty(nodeIncoming.FirstChild.Value))
                                                {
                                                    try
                                                    {
                                                        byte[] incoming =
                                                            Convert.FromBase64String(
                                                                nodeIncoming.FirstChild.Value);
                                                        RepDS.DOCSIGNDataTable dt =
                                                            _RepsIntf.GetDocSignRowWithOutData(cardCode, null);
                                                        if (dt != null && dt.Count > 0)
                                                        {
                                                            dt[0].SIGNFILE = incoming;
                                                            _RepsIntf.SaveDocSignRow(dt);
                                                        }
                                                    }
                                                    catch (Exception e)
                                                    {
                                                        // A failure while storing it is written to the
                                                        // protocol as a plain-text entry holding the
                                                        // exception, using the same _ProtData swap. The
                                                        // method then returns 0 without registering the
                                                        // amounts answer.
                                                        KvtData protData2 = new KvtData();
                                                        protData2.IsOpItem = false;
                                                        protData2.Text = e.ToString();
                                                        List<KvtData> tmpKvt2 = _ProtData;
                                                        try
                                                        {
                                                            _ProtData = new List<KvtData> { protData2 };
                                                            ((IMailProcessor)this).EndProcess(mailProto);
                                                        }
                                                        finally
                                                        {
                                                            _ProtData = tmpKvt2;
                                                        }

                                                        return 0;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                    return ret;
                                }
                            }
                            else
                            {
                                protData.Reason = docText;
                            }

                            // The outcome pairs the states. A positive status gives
                            // essAmountsAccepted with dsttC15; a negative one, or the notice text,
                            // gives essAmountsRejected with dsttC15Rejected.
                            NaklStatus newNaklStt = procMsgOk ? NaklStatus.essAmountsAccepted : NaklStatus.essAmountsRejected;
                            DocSendStt newSendStt = procMsgOk ? DocSendStt.dsttC15 : DocSendStt.dsttC15Rejected;

                            protData.Comment = null;
                            protData.OperationID = ret;
                            protData.SendStt = newSendStt;
                            protData.IsDelay = true;
                            protData.CardCode = cardCode;
                            protData.FileName = header.GetValue(MailHeader.HeaderKeys.HdrFName).ToUpper();
                            protData.SndEdrpou = header.GetValue(MailHeader.HeaderKeys.HdrSndEDRPOU);
                            protData.ReceptDate = dtSndDate;
                            protData.SdoDocVer = header.SdoDocVer;

                            // ModernView stores the full received body. Otherwise the stored body
                            // is the reply text bytes, or the document body when no RPL_TEXT was
                            // present.
                            if (globalconfig.ModernView)
                                protData.Body = body;
                            else
                                protData.Body = newBody;

                            OpInfo opInfo;
                            // The op block of the received body supplies the signers. The text
                            // starts with a heading and one line per signer (title, DRFO and
                            // name), then a blank line and the reply text. With no signers the
                            // text is the reply text alone.
                            DocOpParser.ParseOpBlock(body, globalconfig.InteropMode == PrgInteropMode.Production, out opInfo, true);

                            protData.IsOpItem = false;
                            protData.Caption = "Одержано документ";
                            protData.Text = string.Empty;
                            if (opInfo.Signers.Count > 0)
                            {
                                protData.Text = "Підписано:" + Environment.NewLine;
                                foreach (OpSigner signer in opInfo.Signers)
                                    protData.Text += String.Format("{0} {1} {2}{3}", signer.Title, signer.DRFO,
                                        signer.Name, Environment.NewLine);

                                protData.Text += Environment.NewLine;
                            }

                            protData.Text += Encoding.GetEncoding(1251).GetString(newBody);

                            protData.ExchangeMsgWay = exchangeMsgWay;
                            protData.TrHeadFields.Add("SUBJECT",
                                header.GetValue(Mail.MailHeader.HeaderKeys.HdrSubject, string.Empty));
                            protData.TrHeadFields.Add("SND_NAME",
                                header.GetValue(Mail.MailHeader.HeaderKeys.HdrSndName, string.Empty));
                            string corrAccept = header.GetValue(MailHeader.HeaderKeys.HdrOtherFlags);

                            // For the two automatic exchange routes, an other-flags value of 0
                            // keeps the invoice state during registration.
                            if (etalonRoute == DFXchgCode.xchgoutAuto || etalonRoute == DFXchgCode.xchginAuto)
                            {
                                if (!string.IsNullOrEmpty(corrAccept) && int.TryParse(corrAccept, out int addFlag) && addFlag == 0)
                                {
                                    protData.NeedLeaveSameState = true;
                                }
                            }

                            // The invoice status is written before EndProcess runs, whatever
                            // NeedLeaveSameState holds.
                            _NaklIntf.SetNaklSendStatus(cardCode, null, newNaklStt);

                            List<KvtData> tmpKvt = _ProtData;
                            try
                            {
                                _ProtData = new List<KvtData> { protData };
                                ((IMailProcessor)this).EndProcess(mailProto);
                            }
                            finally
                            {
                                _ProtData = tmpKvt;
                            }

                            ret = 0;
                        }
                    }
                }
                else if (mailAnswTransport.IsolatedMessage != null)
                {
                    // With no matching card and an isolated message, the result becomes
                    // CouldntAttach and 0 is returned. Without an isolated message, ret is
                    // returned.
                    mailAnswTransport.IsolatedMessage.Result = IsolatedProcessing.MessageProcessResult.CouldntAttach;
                    return 0;
                }

                return ret;
            }

            // Прилетел протокол о доставке документа через Почтамт
            if (header.HdrKvtDocType == Mail.MailHeader.KvtDocType.htPOSTAM_DELIVER)
            {
                // Post-office delivery protocol: the card is matched by file name within the firm,
                // and CreateDeliveredByPostamtOper creates the delivery operation from the body.
                long cardCode = _NaklIntf.CheckDocByFileName(header.GetValue(Mail.MailHeader.HeaderKeys.HdrFName), _Ctx.FirmCode);
                if (cardCode > 0)
                {
                    ret = _NaklIntf.CreateDeliveredByPostamtOper(docBody, _Ctx.FirmCode, header.GetValue(Mail.MailHeader.HeaderKeys.HdrFName));
                    // When no operation was created and the card has no ERP-to-ED import
                    // operation, the /Answer XML is turned into a final receipt entry instead.
                    if (ret <= 0 && !_RepsIntf.CheckDocHasOperation(cardCode, (long)DocOperType.otImportERPToED))
                    {
                        KvtData protData = new KvtData();
                        XmlDocument xmlDoc = XmlUtils.Load(docBody);
                        XmlNode dataNode = xmlDoc.SelectSingleNode("/Answer");
                        if (dataNode != null)
                        {
                            XmlAttribute att = dataNode.Attributes["Imported"];
                            // Imported counts as true only for the text true in any letter case. A
                            // missing attribute means rejected, giving dsttC15Rejected instead of
                            // dsttC15.
                            bool imported = att != null && String.Compare(att.Value, "true", true) == 0;
                            protData.SendStt = (imported == true ? DocSendStt.dsttC15 : DocSendStt.dsttC15Rejected);
                            protData.CardCode = cardCode;
                            protData.IsFinKvt = true;
                            // The entry uses the fileName parameter, not the header file name. Its
                            // exchange way is set to emwPostamt whatever route delivered the
                            // message.
                            protData.FileName = fileName;
                            protData.ReceptDate = dtSndDate;
                            protData.ExchangeMsgWay = ExchangeMsgWay.emwPostamt;
                            protData.Body = body;
                            protData.IsDelay = true;
                            XmlNode textNode = dataNode.SelectSingleNode("Text");
                            if (textNode != null)
                                protData.Reason = GetKvtReason(textNode.InnerText);

                            List<KvtData> tmpKvt = _ProtData;
                            try
                            {
                                _ProtData = new List<KvtData> { protData };
                                ((IMailProcessor)this).EndProcess(mailProto);
                            }
                            finally
                            {
                                _ProtData = tmpKvt;
                            }
                        }
                    }

                    // A positive operation code from the creation call is added to the mail
                    // protocol.
                    if (ret > 0)
                        mailProto.AddOperation(ret);

                    if (mailAnswTransport.IsolatedMessage != null)
                        mailAnswTransport.IsolatedMessage.Result = IsolatedProcessing.MessageProcessResult.Successful;
                }
                else if (mailAnswTransport.IsolatedMessage != null)
                    mailAnswTransport.IsolatedMessage.Result = IsolatedProcessing.MessageProcessResult.CouldntAttach;

                // Both matched and unmatched protocols return 0. An unmatched one is marked
                // CouldntAttach when an isolated message exists.
                return 0;
            }

            // A successful htNALUNI import ends the call. A failed one leaves ret unchanged and
            // may reach the SDO step below.
            if (header.HdrKvtDocType == Mail.MailHeader.KvtDocType.htNALUNI)
                if (ImportUniXMLNakl(docBody, body, dataFileName, mailAnswTransport, header, exchangeMsgWay))
                    return 0;

            // Определяем тип накладной по содержимому
            bool isUNIChangedFileExt = false;
            // htNAKL messages are retyped by content: a tax-form header or a ZVIT card header with
            // an invoice form code turns them into htNAKL_TYPED. Content that is not XML or lacks
            // these nodes stays htNAKL, since the catch swallows parse errors.
            if (header.HdrKvtDocType == Mail.MailHeader.KvtDocType.htNAKL)
            {
                try
                {
                    XmlDocument docXML = XmlUtils.Load(docBody);
                    XmlNode test = docXML.SelectSingleNode("/DECLAR/DECLARHEAD");

                    // The form code is built from C_DOC, then C_DOC_SUB padded to three digits,
                    // then C_DOC_VER padded to two. Example: C_DOC "AB1", C_DOC_SUB "7" and
                    // C_DOC_VER "3" give "AB100703". An empty node adds nothing.
                    if (test != null)
                    {
                        XmlNode nd;
                        // проверяем с помощью ФНС-шных заголовоков
                        string declarType = String.Empty;
                        nd = test.SelectSingleNode("C_DOC");
                        if (nd != null && nd.FirstChild != null && !string.IsNullOrEmpty(nd.FirstChild.Value))
                            declarType += nd.FirstChild.Value;
                        nd = test.SelectSingleNode("C_DOC_SUB");
                        if (nd != null && nd.FirstChild != null && !string.IsNullOrEmpty(nd.FirstChild.Value))
                            declarType += nd.FirstChild.Value.PadLeft(3, '0');
                        nd = test.SelectSingleNode("C_DOC_VER");
                        if (nd != null && nd.FirstChild != null && !string.IsNullOrEmpty(nd.FirstChild.Value))
                            declarType += nd.FirstChild.Value.PadLeft(2, '0');

                        // Retyping also needs a DECLARBODY. A missing file name is replaced by 32
                        // upper-case hex digits from a new GUID plus the data file's extension, or
                        // ".XML" when it has none.
                        if (NaklFunction.IsNaklForm(declarType))
                        {
                            nd = docXML.SelectSingleNode("/DECLAR/DECLARBODY");
                            if (nd != null)
                            {
                                string ext = Path.GetExtension(dataFileName);
                                if (string.IsNullOrEmpty(ext))
                                    ext = ".XML";
                                if (string.IsNullOrEmpty(header.GetValue(MailHeader.HeaderKeys.HdrFName)))
                                    header.SetValue(MailHeader.HeaderKeys.HdrFName, Guid.NewGuid().ToString("N").ToUpper() + ext);

                                header.SetValue(Mail.MailHeader.HeaderKeys.HdrKvtDocType, ((int)Mail.MailHeader.KvtDocType.htNAKL_TYPED).ToString());
                            }
                        }
                    }
                    else
                    {
                        // проверяем с помощью UNI-шных заголовков
                        XmlNode nd = docXML.SelectSingleNode("/ZVIT/ORG/CARD/FIELDS/CHARCODE");
                        // The ZVIT card form code must be an invoice form. Such messages are
                        // retyped as well and flagged so the import below goes through
                        // ImportUniXMLNakl instead of ImportNalNakl.
                        if (nd != null && nd.FirstChild != null && NaklFunction.IsNaklForm(nd.FirstChild.Value))
                        {
                            string ext = Path.GetExtension(dataFileName);
                            if (string.IsNullOrEmpty(ext))
                                ext = ".XML";
                            if (string.IsNullOrEmpty(header.GetValue(MailHeader.HeaderKeys.HdrFName)))
                                header.SetValue(MailHeader.HeaderKeys.HdrFName, Guid.NewGuid().ToString("N").ToUpper() + ext);

                            header.SetValue(Mail.MailHeader.HeaderKeys.HdrKvtDocType, ((int)Mail.MailHeader.KvtDocType.htNAKL_TYPED).ToString());
                            isUNIChangedFileExt = true;
                        }
                    }
                }
                catch
                {
                }
            }

            // Import step for htNALUNI, htNAKL_DOT, htNAKL_TYPED and htWMSG. An existing journal
            // card for the file name decides whether the first documents are registered again.
            if (header.HdrKvtDocType == Mail.MailHeader.KvtDocType.htNALUNI || header.HdrKvtDocType == Mail.MailHeader.KvtDocType.htNAKL_DOT || header.HdrKvtDocType == Mail.MailHeader.KvtDocType.htNAKL_TYPED || header.HdrKvtDocType == Mail.MailHeader.KvtDocType.htWMSG)
            {
                long cardCode = _RepsIntf.GetCardCodeFromJournalWithOper(header.GetValue(Mail.MailHeader.HeaderKeys.HdrFName), 14,
                            _Ctx.FirmCode, false);

                // registerFirstDocs starts true. isWayBillCorrection becomes true for htNAKL_DOT
                // when a card exists.
                bool registerFirstDocs = true,
                     isWayBillCorrection = false;

                if (cardCode > 0)
                {
                    _RepsIntf.GetDocSendStt(cardCode);

                    isWayBillCorrection = header.HdrKvtDocType == Mail.MailHeader.KvtDocType.htNAKL_DOT;

                    _NaklIntf.GetNaklSendStatuses(cardCode, null, out int _maxKvitType, out int _curKvitType);

                    // A card whose highest route status is 12 or 11, and that already has an
                    // ERP-to-ED import operation, is acknowledged as Successful without another
                    // import.
                    if ((_maxKvitType == 12 || _maxKvitType == 11) &&
                        _RepsIntf.CheckDocHasOperation(cardCode, (long)DocOperType.otImportERPToED))
                    {
                        if (mailAnswTransport.IsolatedMessage != null)
                            mailAnswTransport.IsolatedMessage.Result = IsolatedProcessing.MessageProcessResult.Successful;

                        return 0;
                    }

                    long docVer = _RepsIntf.GetDocSignVer(cardCode);
                    string sSdoDocVer = header.GetValue(MailHeader.HeaderKeys.HdrSdoDocVer);
                    // A repeated or older SDO version turns registerFirstDocs off unless the
                    // message is a correction. Example: stored version 3 with header "3" or "2"
                    // gives false for htNAKL_TYPED and true for htNAKL_DOT, while header "4" keeps
                    // it true.
                    if (!string.IsNullOrEmpty(sSdoDocVer))
                    {
                        long sdoDocVer = Convert.ToInt64(sSdoDocVer);

                        if (sdoDocVer <= docVer)
                            registerFirstDocs = isWayBillCorrection;
                    }
                }

                // Content-typed ZVIT messages go to ImportUniXMLNakl. If it reports failure,
                // nothing else runs here and ret keeps its incoming value.
                if (isUNIChangedFileExt)
                {
                    if (ImportUniXMLNakl(docBody, body, dataFileName, mailAnswTransport, header, exchangeMsgWay))
                    {
                        if (mailAnswTransport.IsolatedMessage != null)
                            mailAnswTransport.IsolatedMessage.Result = IsolatedProcessing.MessageProcessResult.Successful;
                        return 0;
                    }
                }
                else
                {
                    ZDocImpItem zDocRet;
                    // Other types go to ImportNalNakl with the computed flags, ModifyOnly
                    // duplicate handling and no packet data, and ret takes its result.
                    ret = ImportNalNakl(
                        header,
                        body,
                        docBody,
                        null,
                        mailAnswTransport,
                        fName,
                        exchangeMsgWay,
                        out zDocRet,
                        registerFirstDocs,
                        isWayBillCorrection,
                        null, false, null, null, false,
                        mailProto, null, NaklCheckDuplicateOptions.ModifyOnly, form, null, moveType);

                    // A new non-duplicate card gets sign images from the transport's certificates,
                    // a Successful result and the encryption certificate. A duplicate is reported
                    // as Duplicate, and other outcomes do not change the result here.
                    if (zDocRet != null && zDocRet.pImpFilesCancelled == DocImpCancelled.NoDuplicates &&
                        zDocRet.pImpFilesCardCode > 0)
                    {
                        _RepsIntf.SaveDocSignImages(_Ctx.FirmCode, zDocRet.pImpFilesCardCode, null,
                            mailAnswTransport.SignCertList, true, 1);
                        if (mailAnswTransport.IsolatedMessage != null)
                            mailAnswTransport.IsolatedMessage.Result = IsolatedProcessing.MessageProcessResult.Successful;
                        if (zDocRet.pImpFilesCardCode > 0)
                            ObjHelper.DocCryptCert.SaveDocCryptCert(zDocRet.pImpFilesCardCode, mailAnswTransport.EncipherCert);
                    }
                    else if (zDocRet != null && zDocRet.pImpFilesCancelled == DocImpCancelled.Duplicate)
                        if (mailAnswTransport.IsolatedMessage != null)
                            mailAnswTransport.IsolatedMessage.Result = IsolatedProcessing.MessageProcessResult.Duplicate;
                }

                // An import result of -2 is reported to the caller as 0.
                if (ret == -2)
                    return 0;
            }
            // This SDO step runs for htNALUNI and htNAKL_DOT when ret is -1. That value may come
            // from ImportNalNakl, or may have been passed in and left by a failed htNALUNI import.
            // Errors here are logged and ret is returned as it stands.
            if ((header.HdrKvtDocType == Mail.MailHeader.KvtDocType.htNALUNI || header.HdrKvtDocType == Mail.MailHeader.KvtDocType.htNAKL_DOT) && ret == -1)
            {
                // Если в случае накладной передали СДО - импортируем его
                try
                {
                    XmlDocument docXML = XmlUtils.Load(docBody);
                    // Optional reply data is read first: PROCMSG, the GETDOCPRINT flag (its text
                    // must convert to a boolean), the GRPID attribute and DOC_OUTID. Missing nodes
                    // give null or false.
                    XmlNode nodeProcMsg = docXML.SelectSingleNode("//NAKL/PROCMSG");

                    XmlNode rGo = docXML.SelectSingleNode("//NAKL/DOCOUTATTR/GETDOCPRINT");
                    bool rGo_ = rGo != null && Convert.ToBoolean(rGo.InnerText);
                    XmlNode rpln = docXML.SelectSingleNode("//NAKL/@GRPID");
                    rGo = docXML.SelectSingleNode("//NAKL/DOCOUTATTR/DOC_OUTID");
                    string rpln2 = rGo == null ? null : rGo.InnerText;

                    string procMsg = null;

                    NaklProcMsg procMsgStruct = null;
                    if (nodeProcMsg != null)
                    {
                        procMsg = nodeProcMsg.InnerText;
                        if (!string.IsNullOrEmpty(procMsg))
                        {
                            // PROCMSG becomes a structure only when its text is not empty.
                            // PROCINTERVAL defaults to 0 when absent or not numeric, but
                            // PROCMSGTYPE is required. Enum.Parse accepts a member name or number,
                            // and a missing attribute or unknown value throws into the outer
                            // catch.
                            int interval = 0;
                            XmlAttribute interval_attributes =
                                nodeProcMsg.Attributes["PROCINTERVAL"];
                            if (interval_attributes != null)
                                int.TryParse(interval_attributes.Value, out interval);
                            procMsgStruct = new NaklProcMsg
                            {
                                Message = procMsg,
                                Type = (NaklProcMsgType)Enum.Parse(typeof(NaklProcMsgType), nodeProcMsg.Attributes["PROCMSGTYPE"].Value),
                                Interval = interval
                            };
                        }
                    }

                    // FIELDS children are mapped by element name, and unknown names are ignored.
                    // INV_DATE and DOGDATE must be day.month.year with two, two and four digits;
                    // an unparsable value leaves the date unset.
                    var nodeFields = docXML.SelectSingleNode("//NAKL/FIELDS");
                    NativeFields nativeFields = null;
                    if (nodeFields != null)
                    {
                        nativeFields = new NativeFields();

                        string dateFormat = "dd.MM.yyyy";
                        foreach (XmlNode node in nodeFields)
                            switch (node.Name)
                            {
                                case "INV_NUM":
                                    nativeFields.InvoiceNum = node.InnerText;
                                    break;
                                case "INV_DATE":
                                    DateTime parsedDate;
                                    if (!DateTime.TryParseExact(
                                        node.InnerText,
                                        dateFormat,
                                        CultureInfo.InvariantCulture,
                                        DateTimeStyles.None,
                                        out parsedDate))
                                        break;

                                    nativeFields.InvoiceDate = parsedDate;
                                    break;
                                case "DOGNAME":
                                    nativeFields.DogName = node.InnerText;
                                    break;
                                case "DOGNUM":
                                    nativeFields.DogNum = node.InnerText;
                                    break;
                                case "DOGDATE":
                                    DateTime _parsedDate;
                                    if (DateTime.TryParseExact(
                                        node.InnerText,
                                        dateFormat,
                                        CultureInfo.InvariantCulture,
                                        DateTimeStyles.None,
                                        out _parsedDate))
                                        nativeFields.DogDate = _parsedDate;
                                    break;
                            }
                    }

                    UAExtCertInfo? inferredCert = null;

                    XmlNode _docNode = docXML.SelectSingleNode("//NAKL/DOCUMENT");
                    // DOCUMENT holds the signed invoice as Base64. Without it, or with empty text,
                    // the import part is skipped and only the DOD1LNK links are processed.
                    if (_docNode != null && !string.IsNullOrEmpty(_docNode.InnerXml))
                    {

                        byte[] _signedDocument = Convert.FromBase64String(_docNode.InnerXml);
                        List<UAExtCertInfo> _sdoSignInfos = new List<UAExtCertInfo>();
                        if (_signedDocument != null && _signedDocument.Length > 0)
                        {

                            byte[] tempBuf2;
                            byte[] tempBuf = _signedDocument;
                            string signMsg;
                            int res = 0;
                            // The signed document is peeled layer by layer. Signatures are
                            // stripped with their signer info kept, packed blocks are unpacked,
                            // and timestamps and transportable wrappers are skipped. The loop
                            // stops on an unknown buffer type or a nonzero result, and other known
                            // types set res to 14, which ends it. tempBuf then holds the innermost
                            // content.
                            VALRERELBuffType buffType = UniCryptWrapper.Buffer_GetType(_signedDocument);
                            while (res == 0 && buffType != VALRERELBuffType.VALREREL_UNKNOWN)
                            {
                                switch (buffType)
                                {
                                    case VALRERELBuffType.VALREREL_SIGNED_DATA:
                                    case VALRERELBuffType.VALREREL_SIGNED_DATA_PKCS7:
                                    case VALRERELBuffType.VALREREL_PKCS7_DATA:
                                        UAExtCertInfo? oSign;
                                        res = ZvitShared.Mechanics.Mailer.SkipSign(tempBuf, out tempBuf, out signMsg, out tempBuf2, out oSign);

                                        if (oSign != null)
                                        {
                                            // A generic dsigAll signature is refined from the
                                            // certificate title. The last signer whose state
                                            // resolves to dsigCust, dsigList or dsigVerf becomes
                                            // inferredCert, and every signer found is recorded for
                                            // the sign images.
                                            DocSignState sty = (DocSignState)oSign.Value.Type;
                                            if (sty == DocSignState.dsigAll)
                                                sty = CertUtils.GetIDDCertType(oSign.Value.Title, null);
                                            if (sty == DocSignState.dsigCust ||
                                                sty == DocSignState.dsigList ||
                                                sty == DocSignState.dsigVerf)
                                                inferredCert = oSign;

                                            _sdoSignInfos.Add(oSign.Value);
                                        }
                                        break;
                                    case VALRERELBuffType.VALREREL_PACK_DATA_1SIGN:
                                        res = ZvitShared.Mechanics.Mailer.UnpackBlock(tempBuf, out tempBuf);
                                        break;
                                    case VALRERELBuffType.VALREREL_TIMESTAMP_TOKEN:
                                    case VALRERELBuffType.VALREREL_TIMESTAMP_V2:
                                    case VALRERELBuffType.VALREREL_TIMESTAMP_TOKEN_V2:
                                        res = ZvitShared.Mechanics.Mailer.SkipTimestamp(tempBuf, out tempBuf);
                                        break;
                                    case VALRERELBuffType.VALREREL_TRANSPORTABLE_DATA:
                                        res = UniCryptWrapper.SkipTransportable(tempBuf, ref tempBuf);
                                        break;
                                    default:
                                        res = 14;
                                        break;
                                }
                                buffType = UniCryptWrapper.Buffer_GetType(tempBuf);
                            }

                            // The inferred signer is passed to the transport only when one was
                            // found.
                            if (inferredCert.HasValue)
                                mailAnswTransport.NonStampSertInfo = inferredCert;

                            // The import body is the current header block followed by the signed
                            // document as received; the unwrapped content is passed separately.
                            // Example: a 60-byte block and a 2000-byte document give 2060 bytes,
                            // with the document at offset 60.
                            byte[] authHeader = header.GetBlock();
                            byte[] body4SDO = new byte[_signedDocument.Length + authHeader.Length];
                            bool registerFirstDocsWit = false;

                            authHeader.CopyTo(body4SDO, 0);
                            _signedDocument.CopyTo(body4SDO, authHeader.Length);

                            var _decl1NodeTicket = docXML.SelectSingleNode("//NAKL/KVT");


                            NaklPacketData packetData = new NaklPacketData();
                            packetData.GovFileName = header.GetValue(Mail.MailHeader.HeaderKeys.HdrAddHeader);
                            packetData.SignCertList = mailAnswTransport.SignCertList;
                            packetData.KvtData = new List<NaklKvtData>();


                            // The KVT node, when present and non-empty, is a Base64 receipt.
                            // RETURNED "1" marks it as returned, giving essDPAKvtRejected, and a
                            // numeric OPERTYPE sets the operation type.
                            if (_decl1NodeTicket != null && !string.IsNullOrEmpty(_decl1NodeTicket.InnerXml))
                            {
                                byte[] _decl1Ticket = Convert.FromBase64String(_decl1NodeTicket.InnerXml);
                                bool ticketIsRet = _decl1NodeTicket.Attributes["RETURNED"] != null
                                    && _decl1NodeTicket.Attributes["RETURNED"].Value == "1";

                                // short.MaxValue marks that OPERTYPE was absent or not numeric, so
                                // OperType is then left unset.
                                DocSendStt operType = (DocSendStt)short.MaxValue;
                                int operTypeInt;
                                if (_decl1NodeTicket.Attributes["OPERTYPE"] != null && int.TryParse(_decl1NodeTicket.Attributes["OPERTYPE"].Value, out operTypeInt))
                                    operType = (DocSendStt)operTypeInt;

                                if (_decl1Ticket != null && _decl1Ticket.Length > 0)
                                {
                                    NaklKvtData protData = new NaklKvtData();
                                    packetData.KvtData = new List<NaklKvtData>();
                                    protData.Body = _decl1Ticket;
                                    protData.FileName = header.GetValue(MailHeader.HeaderKeys.HdrFName).ToUpper();
                                    protData.Body = _decl1Ticket;
                                    if (operType != (DocSendStt)short.MaxValue)
                                        protData.OperType = operType;
                                    protData.NaklStatus = ticketIsRet ? NaklStatus.essDPAKvtRejected : NaklStatus.essDPAKvt;
                                    protData.ExchangeMsgWay = exchangeMsgWay;
                                    protData.IsFinKvt = true;

                                    // Registration data is needed only for a receipt that was not
                                    // returned. The receipt's own leading header block supplies
                                    // the send date and number. When that date is empty, the outer
                                    // header's file-attribute and extra-attribute values are used
                                    // for both.
                                    if (protData.NaklStatus != NaklStatus.essDPAKvtRejected)
                                    {
                                        string exKvtDateType = header.GetValue(MailHeader.HeaderKeys.HdrKvtDateType);

                                        byte[] opBlock;
                                        OpInfo op = new OpInfo();
                                        Mail.MailHeader nultBlock = new Mail.MailHeader();

                                        string exSendDate = null;
                                        string exRegNum = null;

                                        if (nultBlock.ParseBlock(protData.Body, out opBlock))
                                        {
                                            exSendDate = nultBlock.GetValue(Mail.MailHeader.HeaderKeys.HdrSndDate);
                                            exRegNum = nultBlock.GetValue(Mail.MailHeader.HeaderKeys.HdrDocNum);
                                        }

                                        if (string.IsNullOrEmpty(exSendDate))
                                        {
                                            exSendDate = header.GetValue(MailHeader.HeaderKeys.HdrFileAtt);
                                            exRegNum = header.GetValue(MailHeader.HeaderKeys.HdrExAttr3);
                                        }

                                        // A date that parses sets the packet registration date,
                                        // plus the number when present. Otherwise the receipt's op
                                        // block is parsed, and ParseFinKvt fills packet and
                                        // receipt data from it.
                                        DateTime regDate;
                                        if (DateTime.TryParseExact(
                                            exSendDate,
                                            "yyyyMMddHHmmss",
                                            CultureInfo.InvariantCulture,
                                            DateTimeStyles.None,
                                            out regDate))
                                        {
                                            if (!string.IsNullOrEmpty(exRegNum))
                                                packetData.DocRegNum = exRegNum;
                                            packetData.DocRegDate = regDate;
                                        }
                                        else
                                        {
                                            opBlock = DocOpParser.ParseOpBlock(protData.Body, globalconfig.InteropMode == PrgInteropMode.Production,
                                                out op, true);

                                            if (opBlock != null)
                                                FinKvtParseHelper.ParseFinKvt(opBlock, packetData, protData, exKvtDateType);
                                        }
                                    }
                                    packetData.KvtData.Add(protData);
                                }
                            }





                            ZDocImpItem zDocRet;
                            // ImportNalNakl gets the combined body and the unwrapped document,
                            // registers first documents and treats htNAKL_DOT as a correction. It
                            // also receives the PROCMSG structure, print flag, output id, group
                            // id, native fields and packet data.
                            ret = ImportNalNakl(
                                header,
                                body4SDO,
                                tempBuf,
                                null,
                                mailAnswTransport,
                                fName,
                                exchangeMsgWay,
                                out zDocRet,
                                true,
                                header.HdrKvtDocType == Mail.MailHeader.KvtDocType.htNAKL_DOT,
                                procMsgStruct, rGo_, rpln2, rpln != null ? rpln.Value : null, false,
                                mailProto, nativeFields, NaklCheckDuplicateOptions.ModifyOnly, form, packetData, moveType);

                            // A null import result ends with 0. Otherwise created operations go to
                            // the mail protocol, and SavePacketData stores the packet data with
                            // the result.
                            if (zDocRet == null)
                                return 0;

                            if (zDocRet.CreatedOperations != null)
                                foreach (long c in zDocRet.CreatedOperations)
                                    mailProto.AddOperation(c);
                            ZvitInterface.Nakl.ReplacementRules.SavePacketData(packetData, zDocRet, false);

                            // A duplicate already in essDPAKvt is not announced again as a new
                            // document for ERP.
                            NaklStatus st = _NaklIntf.GetNaklSendDPAStatus(zDocRet.pImpFilesCardCode, zDocRet.pImpFilesIdForm);

                            if (zDocRet.pImpFilesCancelled == DocImpCancelled.Duplicate)
                                registerFirstDocsWit = st == NaklStatus.essDPAKvt;

                            // Without a card, the failure goes to the mail protocol with the form
                            // code, file name, sender code and first import error. Any error while
                            // building that text is swallowed, and ret is returned.
                            if (zDocRet.pImpFilesCardCode <= 0)
                            {
                                // Если проблемная накладная, то хотя бы запротоколируем случившееся
                                try
                                {
                                    StringBuilder sb = new StringBuilder();
                                    sb.AppendFormat("Документ з кодом '{0}'\nУ файлі {1}\nВід контрагента з ЄДРПОУ '{2}' не було імпортовано\n",
                                                zDocRet.pImpFilesFormCharCode,
                                                header.GetValue(MailHeader.HeaderKeys.HdrFName),
                                                header.GetValue(MailHeader.HeaderKeys.HdrSndEDRPOU));
                                    sb.AppendFormat("Причина: {0}\n", zDocRet.ErrorList[0]);
                                    mailProto.AddText("Помилка під час прийому документа", sb.ToString());
                                }
                                catch
                                {
                                }

                                return ret;
                            }

                            if (!registerFirstDocsWit)
                                mailProto.AddNewDocForERP(zDocRet.pImpFilesCardCode, zDocRet.pImpFilesFormCharCode, zDocRet.pImpFilesDocName);

                            if (mailAnswTransport.IsolatedMessage != null)
                            {
                                if (zDocRet.pImpFilesCancelled == DocImpCancelled.Duplicate)
                                    mailAnswTransport.IsolatedMessage.Result = IsolatedProcessing.MessageProcessResult.Duplicate;
                                else
                                    mailAnswTransport.IsolatedMessage.Result = IsolatedProcessing.MessageProcessResult.Successful;
                            }

                            if (zDocRet.pImpFilesCardCode > 0)
                                ObjHelper.DocCryptCert.SaveDocCryptCert(zDocRet.pImpFilesCardCode, mailAnswTransport.EncipherCert);

                            // IMAGE nodes become sign images: STATE is a numeric sign state and
                            // the text is Base64 data. Nodes with an empty state or empty text are
                            // skipped. Earlier received images are cleared first, then the new
                            // ones are saved with the SDO signers when any were found, or with the
                            // transport's signers otherwise.
                            XmlNodeList nodeImgs = docXML.SelectNodes("//NAKL/IMAGE");
                            List<RepSignImage> imgs = new List<RepSignImage>();
                            if (nodeImgs != null && nodeImgs.Count > 0)
                            {
                                foreach (XmlNode node in nodeImgs)
                                {
                                    string sSignState = node.Attributes["STATE"].Value;
                                    if (!string.IsNullOrEmpty(sSignState) && !string.IsNullOrEmpty(node.InnerText))
                                        imgs.Add(new RepSignImage
                                        {
                                            Data = Convert.FromBase64String(node.InnerText),
                                            SignState = (DocSignState)Convert.ToInt16(sSignState)
                                        });
                                }
                            }

                            _RepsIntf.ClearReceivedImages(zDocRet.pImpFilesCardCode);
                            _RepsIntf.SaveDocSignImages(_Ctx.FirmCode, zDocRet.pImpFilesCardCode, imgs,
                                _sdoSignInfos.Count > 0 ? _sdoSignInfos : mailAnswTransport.SignCertList, true, 1);
                        }
                        else
                        {
                            // A DOCUMENT that decodes to nothing returns ret at once, skipping the
                            // DOD1LNK links.
                            return ret;
                        }
                    }


                    // Each DOD1LNK link is a Base64 signed decl1 document. It is unwrapped like
                    // the main document, but without keeping signer info and without a
                    // transportable case. It is then imported as XML and given a journal operation
                    // in state dstt14 holding the original signed bytes.
                    XmlNodeList _decl1NodeList = docXML.SelectNodes("//NAKL/DOD1LNK");
                    foreach (XmlNode _decl1Node in _decl1NodeList)
                    {
                        if (_decl1Node != null && !string.IsNullOrEmpty(_decl1Node.InnerXml))
                        {
                            byte[] _decl1 = Convert.FromBase64String(_decl1Node.InnerXml);
                            if (_decl1 != null && _decl1.Length > 0)
                            {
                                byte[] tempBuf2;
                                byte[] tempBuf = _decl1;
                                string signMsg;
                                int res = 0;
                                VALRERELBuffType buffType = UniCryptWrapper.Buffer_GetType(_decl1);
                                while (res == 0 && buffType != VALRERELBuffType.VALREREL_UNKNOWN)
                                {
                                    switch (buffType)
                                    {
                                        case VALRERELBuffType.VALREREL_SIGNED_DATA:
                                        case VALRERELBuffType.VALREREL_SIGNED_DATA_PKCS7:
                                        case VALRERELBuffType.VALREREL_PKCS7_DATA:
                                            res = ZvitShared.Mechanics.Mailer.SkipSign(tempBuf, out tempBuf, out signMsg, out tempBuf2);
                                            break;
                                        case VALRERELBuffType.VALREREL_PACK_DATA_1SIGN:
                                            res = ZvitShared.Mechanics.Mailer.UnpackBlock(tempBuf, out tempBuf);
                                            break;
                                        case VALRERELBuffType.VALREREL_TIMESTAMP_TOKEN:
                                        case VALRERELBuffType.VALREREL_TIMESTAMP_V2:
                                        case VALRERELBuffType.VALREREL_TIMESTAMP_TOKEN_V2:
                                            res = ZvitShared.Mechanics.Mailer.SkipTimestamp(tempBuf, out tempBuf);
                                            break;
                                        default:
                                            res = 14;
                                            break;
                                    }
                                    buffType = UniCryptWrapper.Buffer_GetType(tempBuf);
                                }

                                // The link is imported under a new GUID file name for the current
                                // firm and user, with NaklCheckDuplicateOptions.Create.
                                ZDocImpItem zDocRet = ObjHelper.GetReps.ImportXMLDoc(Guid.NewGuid().ToString("N") + ".XML", tempBuf, _Ctx.FirmCode, false, true, null, _Ctx.IdUser, DocMoveType.dmtNone, false, false, 0, false, true, false, null, NaklCheckDuplicateOptions.Create, true, null, false);
                                // ret ends up as the journal result of the last link processed.
                                ret = _RepsIntf.AddCardJournalOperWithSendStt(zDocRet.pImpFilesCardCode, zDocRet.pImpFilesFileName, OperFileType.oftDocument, DocSendStt.dstt14, "", _decl1, null, 2,
                                    header.GetValue(MailHeader.HeaderKeys.HdrSndEDRPOU), null,
                                    _Ctx.UserLogin, exchangeMsgWay);
                                ObjHelper.DocCryptCert.SaveDocCryptCert(zDocRet.pImpFilesCardCode,
                                    mailAnswTransport.EncipherCert);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // The error is logged with the file name and type, and ret keeps whatever
                    // value it had reached.
                    Logger.LogException(className + "ProcessMessageInternal", e, "Error occured in trying to import SDO document: " + header.GetValue(Mail.MailHeader.HeaderKeys.HdrFName) + ", type: " + header.HdrKvtDocType);
                }
            }

            // Reached after the import steps and by messages no branch handled; in the latter case
            // ret is still the caller's value.
            return ret;
        }

    }
}
