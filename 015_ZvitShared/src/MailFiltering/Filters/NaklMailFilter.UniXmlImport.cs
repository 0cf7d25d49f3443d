/*
 * Imports tax-invoice (Nakl) documents that arrive by mail in UniXML form and tracks the status of
 * outgoing ones. ImportUniXMLNakl imports the file, logs the receipt in the card journal and sends
 * a windows-1251 receipt back to the sender's mailbox. It then either queues the card for
 * document-flow processing and adds a protocol entry to _ProtData, or sends an RPL when a
 * cancelled document was already approved by the tax service. AfterSendMessage sets sending status
 * after dispatch, either at once or deferred through a ReadyForCryptDoc. All of these share the
 * firm context _Ctx.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using ZvitData;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitInterface.Mail;
using ZvitInterface.RTFDoc;
using ZvitInterface.Nakl;
using ZvitDocFlowInterface.Rst;
using ZvitShared.Helpers;
using MELVILIA.Config;
using System.Security.Cryptography.X509Certificates;
using System.Linq.Expressions;
using static System.Windows.Forms.AxHost;
using System.Net.Configuration;
using System.Windows.Forms.Design;

namespace ZvitShared.MailFiltering.Filters
{
    public partial class NaklMailFilter : IMailProcessor
    {
        /// <summary>
        /// Streams the XML body and reads the seller (HKSEL) and buyer (HKBUY) tax numbers from the
        /// first DECLAR element's DECLARBODY subtree; both outputs stay empty when those tags are
        /// absent.
        /// </summary>
        private void GetBuyerAndSellerIPN(byte[] docBody, out string IPN, out string buyerIPN)
        {
            // Counts HKSEL and HKBUY matches; scanning stops as soon as two have been read, so the
            // rest of the body is skipped.
            int read = 0;
            IPN = buyerIPN = String.Empty;
            using (MemoryStream ms = new MemoryStream(docBody))
            {
                using (XmlTextReader xr = new XmlTextReader(ms))
                {
                    // With no resolver, external DTDs and entities are not fetched while parsing
                    // the incoming body.
                    xr.XmlResolver = null;
                    while (xr.Read())
                    {
                        if (xr.NodeType == XmlNodeType.Element && xr.Name == "DECLAR") // находим корень документа
                        {
                            // Subtree readers confine the scan to the root element and later to
                            // the body, so same-named tags elsewhere are ignored.
                            XmlReader xml = xr.ReadSubtree();
                            while (xml.Read())
                            {
                                if (xml.NodeType == XmlNodeType.Element && String.CompareOrdinal(xml.Name, "DECLARBODY") == 0)
                                {
                                    // дошли до тегов документа
                                    bool exit = false;
                                    XmlReader rt = xml.ReadSubtree();
                                    while (rt.Read())
                                    {
                                        if (rt.Name.Equals("HKSEL")) // ИНН продавца
                                        {
                                            // ReadString returns the element's text content and
                                            // leaves the reader at its end tag, so the next Read
                                            // moves on to the following node.
                                            IPN = rt.ReadString();
                                            read++;
                                        }
                                        else if (rt.Name.Equals("HKBUY")) // ИНН покупателя
                                        {
                                            buyerIPN = rt.ReadString();
                                            read++;
                                        }
                                        if (read == 2)
                                        {
                                            exit = true;
                                            break;
                                        }
                                    }
                                    if (exit)
                                    {
                                        return;
                                    }
                                }
                            }
                            // Only the first DECLAR element is examined; whatever was found,
                            // possibly nothing, is returned here.
                            return;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns false when the file is not UniXML or the import produced no usable card, so
        /// other filters can try it. Returns true once the message is handled, including a message
        /// not sent by this firm, which is left alone.
        /// </summary>
        private bool ImportUniXMLNakl(byte[] docData, byte[] body, string filename, IMailAnswTransport answTransport, MailHeader header, ExchangeMsgWay msgWay)
        {
            IGlobalConfig globalConfig = ObjHelper.GetGlobalConfig;
            IReps repsIntf = ObjHelper.GetReps;
            if (!ZDocImpItem.CheckUniXMLFormat(docData))
                return false; // не тот формат файла. На этом все        
            // Only messages whose sender code equals this firm's code are processed here; others
            // are still reported as handled.
            if (header.GetValue(MailHeader.HeaderKeys.SenderEDRPOU) != _Ctx.FirmEDRPOU)
                return true; // думаем, что это конечный получатель обрабатывает, но проверить на наличие такого фирмы      
            List<string> warnings = new List<string>();
            // Imports the document as incoming for this firm, ignoring duplicates; the first
            // resulting item is the one used from here on.
            List<ZDocImpItem> impFiles = repsIntf.ImportUNIXMLDoc(filename, docData, null, _Ctx.FirmCode,
                 false, true, null, _Ctx.IdUser, DocMoveType.Incoming, ignoreCheckErrors: false, warnings: warnings, onlyPreview: false, typeImpDup: TypeImpDup.Ignore, gttCode: 0L,
                 anotherFirmCode: _Ctx.FirmCode);
            if (impFiles.Count == 0 || impFiles[0].pImpFilesCardCode <= 0 || impFiles[0].HasError)
            {
                return false;
            }
            bool receiveRestored = false;
            // A document already cancelled in the journal is handled in one of two ways. If the
            // tax service had already approved it, the existing import is kept and only an RPL is
            // sent later. Otherwise the import is repeated with the sixth argument changed from
            // true to false.
            if (impFiles[0].pImpFilesCancelled == DocImpCancelled.bwJournalCanc)
            {
                if (MELVILIAEnvironment.GetObject<INakl>().GetNaklSendDPAStatus(impFiles[0].pImpFilesCardCode, impFiles[0].pImpFilesIdForm) == NaklStatus.ApprovedFromDPS) // если НН уже было отозвано, но получено от ДПС вернем его обратно
                {
                    receiveRestored = true;
                }
                else
                {
                    impFiles = repsIntf.ImportUNIXMLDoc(filename, docData, null, _Ctx.FirmCode,
                     false, false, null, _Ctx.IdUser, DocMoveType.Incoming, ignoreCheckErrors: false, warnings: warnings, onlyPreview: false, typeImpDup: TypeImpDup.Ignore, gttCode: 0L,
                     anotherFirmCode: _Ctx.FirmCode);
                }
            }
            ZDocImpItem impItem = impFiles[0];
            long operCode = 0L;
            DateTime dtSnd;
            // The send time header has the layout yyyyMMddHHmmss. If parsing fails, dtSnd stays
            // DateTime.MinValue and the journal comment stays empty.
            DateTime.TryParseExact(header.GetValue(MailHeader.HeaderKeys.FileSendTime),
                "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtSnd);
            StringBuilder sbComment = new StringBuilder();
            if (dtSnd > DateTime.MinValue)
            {
                sbComment.Append("SndDate=");
                // Reformats to day.month.year hours:minutes, dropping the seconds, e.g. 14-digit
                // 153000 time part becomes 15:30.
                sbComment.Append(dtSnd.ToString("dd.MM.yyyy HH:mm"));
            }

            // Status of the already existing card decides the journal status: a CommiteeError
            // status is kept, any other becomes ReceiveKvt.
            DocSendStt curDocSTT = _RepsIntf.GetDocSTT(impItem.pExistingCardCode);
            if (curDocSTT != DocSendStt.CommiteeError)
            {
                curDocSTT = DocSendStt.ReceiveKvt;
            }

            // For a restored receipt the journal operation, certificate save, in-process queueing
            // and protocol entry are all skipped, so the same invoice is not processed twice.
            if (!receiveRestored) // избавимся от двойной обработки НН
            {
                // The upper-cased incoming file name and the raw mail body are stored with the
                // operation; operCode is later linked to the protocol entry.
                operCode = repsIntf.AddCardJournalOperWithSendStt(impItem.pImpFilesCardCode, header.GetValue(MailHeader.HeaderKeys.FileName).ToUpper(), OperFileType.None,
                curDocSTT, sbComment.ToString(), body, null, (int)DocFileProp.UserFile, header.GetValue(MailHeader.HeaderKeys.ReceiverEDRPOU), null, ctxFirmUserLogin: _Ctx.UserLogin, exchangeMsgWay: msgWay);
                if (impItem.pImpFilesCardCode > 0)
                {
                    // Stores the transport's encipher certificate against the card, only when the
                    // card code is positive.
                    ObjHelper.DocCryptCert.SaveDocCryptCert(impItem.pImpFilesCardCode, answTransport.EncipherCert);
                }
            }

            string partnerEDRPOU = header.GetValue(MailHeader.HeaderKeys.MessageEDRPOU);
            string fileCharCode = impItem.pImpFilesFormCharCode;
            string docName = impItem.pImpFilesDocName;
            // Fills the receipt template in a fixed argument order: partner code, receiver name,
            // mailbox, our code, our name, response mailbox, current date, current time, form code
            // and document name; the order must match NaklResource.NaklKvt1.
            string kvt = String.Format(Resource.NaklResource.NaklKvt1,
                partnerEDRPOU, // парный код
                header.GetValue(MailHeader.HeaderKeys.ReceiverNativeFirmName),
                header.GetValue(MailHeader.HeaderKeys.MailBoxAbbrev),
                _Ctx.FirmEDRPOU, // код парному
                _Ctx.FirmName, // имя парного.
                header.GetValue(MailHeader.HeaderKeys.Response_MailBoxAbbrev),
                System.DateTime.Now.ToShortDateString(),
                System.DateTime.Now.ToShortTimeString(),
                fileCharCode,
                docName);
            // The receipt header swaps routing fields: the incoming Response_MailBoxAbbrev becomes
            // the target mailbox and the incoming MailBoxAbbrev becomes the response mailbox.
            MailHeader mh = new MailHeader(false, globalConfig.InteropMode == PrgInteropMode.PostMsgClient);
            mh.HdrKvtDocType = MailHeader.KvtDocType.Nakl; // квитанция в ответ на НН
            mh.Add(MailHeader.HeaderKeys.FileName, header.GetValue(MailHeader.HeaderKeys.FileName));
            mh.Add(MailHeader.HeaderKeys.SenderEDRPOU, _Ctx.FirmEDRPOU); //это наш - сами обрабатываем
            mh.Add(MailHeader.HeaderKeys.ReceiverEDRPOU, _Ctx.FirmEDRPOU); // код фирмы парного
            mh.Add(MailHeader.HeaderKeys.ReceiverNativeFirmName, _Ctx.FirmName); // код фирмы нашей фирмы
            mh.Add(MailHeader.HeaderKeys.MailBoxAbbrev, header.GetValue(MailHeader.HeaderKeys.Response_MailBoxAbbrev)); // ящик фирмы парного
            mh.Add(MailHeader.HeaderKeys.MessageEDRPOU, header.GetValue(MailHeader.HeaderKeys.MessageEDRPOU)); // для файлов от ДПС
            mh.Add(MailHeader.HeaderKeys.Response_EDRPOU, header.GetValue(MailHeader.HeaderKeys.ReceiverEDRPOU)); //для обработки MailToFileTransport.SendAnswMsg
            mh.Add(MailHeader.HeaderKeys.Response_MailBoxAbbrev, header.GetValue(MailHeader.HeaderKeys.MailBoxAbbrev));// для обработки MailToFileTransport.SendAnswMsg
            // Unlike the yyyyMMddHHmmss value read above, this is the current date in the current
            // culture's short format.
            mh.Add(MailHeader.HeaderKeys.FileSendTime, System.DateTime.Now.ToShortDateString());
            mh.Add(MailHeader.HeaderKeys.MessageType, "1");            
            mh.Add(MailHeader.HeaderKeys.KvtForDHD, 0); // сначала по умолчанию стоит 0, и если в нем есть квитки, то в DPA их нужно проверять
            mh.Add(MailHeader.HeaderKeys.Subject, Resource.ZvitSharedResource.SubjectReceived);
            mh.Add(MailHeader.HeaderKeys.WebPostingMsgID, header.GetValue(MailHeader.HeaderKeys.WebPostingMsgID));
            // CodePage WIN matches the windows-1251 encoding used for the body below; changing one
            // needs the other to change too.
            mh.Add(MailHeader.HeaderKeys.CodePage, "WIN");
            byte[] headerBytes = mh.GetBlock();
            byte[] bodyBytes = System.Text.Encoding.GetEncoding("windows-1251").GetBytes(kvt);
            // The receipt is the header block followed directly by the body, e.g. a 200-byte
            // header and 500-byte body give 700 bytes with the body at offset 200.
            byte[] kvtBytes = new byte[headerBytes.Length + bodyBytes.Length];
            headerBytes.CopyTo(kvtBytes, 0);
            bodyBytes.CopyTo(kvtBytes, headerBytes.Length);
            // A GUID in N format gives 32 upper-case hex characters, so names look like 32 hex
            // chars plus .NAKLKVT and do not collide.
            string kvtFilename = Guid.NewGuid().ToString("N").ToUpper() + ".NAKLKVT";
            // The receipt goes to the mailbox the invoice came from, addressed as staff mail and
            // tied to the imported card.
            answTransport.SendAnswKvt(
                header.GetValue(MailHeader.HeaderKeys.MailBoxAbbrev),
                kvtFilename, kvtBytes, MailAddrType.Staff, false, impItem.pImpFilesCardCode, Resource.ZvitSharedResource.SubjectReceived);
            // Cards whose existing status is CommiteeError are not queued for document-flow
            // processing.
            if (!receiveRestored && curDocSTT != DocSendStt.CommiteeError)
            {
                AddIncomingNNToRdInproc(impItem.pExistingCardCode);
            }
            if (!receiveRestored)
            {
                KvtData kvtData = new KvtData();
                kvtData.Comment = Resource.NaklResource.NaklIn;
                kvtData.OperationID = operCode;
                kvtData.SendStt = DocSendStt.ReceiveDoc;
                kvtData.ExchangeMsgWay = msgWay;
                // The protocol entry records the received invoice with ReceiveDoc status and the
                // journal operation code.
                _ProtData.Add(kvtData);
            }
            else
            {
                // знаем, что нужно отправить RPL, т.к. документ уже был прислан контрагентом от ДПС
                SendRPL(_Ctx, answTransport.IsolatedMessage, new List<long> { impFiles[0].pImpFilesCardCode }, true, "Документ уже прийнято контрагентом від ДПС",
                    null, true, null, false, null, false, false, null, false, null, null, false,
                    new PartnerInfo(header.GetValue(MailHeader.HeaderKeys.SenderEDRPOU), header.GetValue(MailHeader.HeaderKeys.SenderNativeFirmName)));
            }
            return true;
        }        
        /// <summary>
        /// Called after a message is sent. When ready-for-crypt blocks are being collected, status
        /// changes are stored in ContinuationProps to apply later; otherwise they are saved at
        /// once. Address types other than Staff and DPS leave the invoice status unchanged.
        /// </summary>
        public void AfterSendMessage(MailAddrType addrType, MailHeader header, long docSignId, long idOrg)
        {
            //ответственность за обработку лежит на отправителй

            string fileName = header.GetValue(MailHeader.HeaderKeys.FileName);
            // Matched by file name and address type; null when collection is off or no block
            // matches.
            ReadyForCryptDoc readyForCryptDoc = _Ctx.CollectReadyForCryptBlocks ? 
                _Ctx.ReadyForCryptDocs.FindByFileName(fileName, addrType) : null;
            if (docSignId > 0)
            {
                // знали код ПЭП пользователя
                long cardCode = _NaklIntf.GetNaklCardCodeBySignCode(docSignId);
                // A card already approved by the tax service only gets SndDocFromFrm and returns,
                // skipping the partner and DPS status updates.
                if (_NaklIntf.GetNaklSendDPAStatus(cardCode, null) == NaklStatus.ApprovedFromDPS)
                {
                    if (readyForCryptDoc != null)
                        readyForCryptDoc.ContinuationProps.SetSendStt = DocSendStt.SndDocFromFrm;
                    else
                        _RepsIntf.SaveDocSTT(cardCode, (byte)DocSendStt.SndDocFromFrm);
                    return;  // восстановленный документ, 
                }
                if (addrType == MailAddrType.Staff)
                {
                    if (readyForCryptDoc != null)
                        readyForCryptDoc.ContinuationProps.SetNaklStatusPartner = NaklStatus.SendedFromApplicationPartner; // в обработке у контрагента
                    else
                        _NaklIntf.SetNaklSendStatus(cardCode, null, NaklStatus.SendedFromApplicationPartner); // в обработке у контрагента
                }
                else if (addrType == MailAddrType.DPS)
                {
                    if (readyForCryptDoc != null)
                        readyForCryptDoc.ContinuationProps.SetNaklStatusDPA = NaklStatus.SendedFromApplicationDPS; // в обработке у  ДПС
                    else
                        _NaklIntf.SetNaklSendStatus(cardCode, null, NaklStatus.SendedFromApplicationDPS); // в обработке у  ДПС
                }
                // Only the signature branch knows the card code, so only it records the code on
                // the deferred block.
                if (readyForCryptDoc != null)
                    readyForCryptDoc.CardCode = cardCode;
            }
            else
            {
                // Without a signature code the document is found by file name within the
                // organisation; if none matches, nothing is updated.
                if (_NaklIntf.CheckDocByFileName(fileName, idOrg) > 0L)
                {
                    if (addrType == MailAddrType.Staff)
                    {
                        if (readyForCryptDoc != null)
                            readyForCryptDoc.ContinuationProps.SetNaklStatusPartner = NaklStatus.SendedFromApplicationPartner;
                        else
                            _NaklIntf.SetNaklSendStatus(fileName, NaklStatus.SendedFromApplicationPartner); // в обработке у контрагента
                    }
                    else if (addrType == MailAddrType.DPS)
                    {
                        if (readyForCryptDoc != null)
                            readyForCryptDoc.ContinuationProps.SetNaklStatusDPA = NaklStatus.SendedFromApplicationDPS;
                        else                        
                            _NaklIntf.SetNaklSendStatus(fileName, NaklStatus.SendedFromApplicationDPS); // в обработке у  ДПС
                    }
                }
            }
        }
        /// <summary>
        /// Queues an incoming invoice card for in-process document-flow handling for the current
        /// firm.
        /// </summary>
        private void AddIncomingNNToRdInproc(long cardCode)
        {
            MELVILIAEnvironment.GetObject<IReps>().DFAddIncomingToInProc(SDoc.dnNakl, _Ctx.FirmCode, cardCode);
        }
        /// <summary>
        /// Looks up the firm's first exchange settings for the incoming invoice route, then queues
        /// the card with DFXchgCode.None and the looked-up nnXchgMode.
        /// </summary>
        private void AddOutgoingNNToRdInproc(long cardCode)
        {
            IReps repsIntf = MELVILIAEnvironment.GetObject<IReps>();
            IDFDocs docFlow = MELVILIAEnvironment.GetObject<IDFDocs>();
            DFXchgCode firstXchgCode = default(DFXchgCode);
            NNXchgMode nnXchgMode = default(NNXchgMode);
            MELVILIAEnvironment.GetObject<IDFDocParams>().GetFirstXchgCode(_Ctx.FirmCode, SDoc.dnNakl, RTFDocRoute.Incoming, ref firstXchgCode, ref nnXchgMode);
            repsIntf.DirectAddToInProc(new[] { cardCode }, _Ctx.FirmCode, DFXchgCode.None, nnXchgMode);
        }
        /// <summary>
        /// Always reports false and sends nothing.
        /// </summary>
        public bool SendKVT()
        {
            // ввезли уже старые квитки
            return false;
        }
    }
}
