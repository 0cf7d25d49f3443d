using System;
using System.Collections.Generic;
using System.Linq;
using MELVILIA.Config;
using System.Windows.Forms;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitShared.GUIDispatchers;
using ZvitShared.Helpers;
using ZvitShared.Resource;
using static ZvitData.CertDS;
using static ZvitData.MailAddrBookDS;
using static ZvitData.RepDS;

namespace ZvitShared.Mechanics
{
    public partial class Mailer
    {
        /// <summary>
        /// Sends one signed document (its DOCSIGN row) to the address the type and the receiver's id pick; true where
        /// it went.
        /// </summary>
        public bool Send(long docSignId, MailHeader addHdr, MailAddrType addrType, string rcvId, string charCode = null)
        {
            SendRecipientList recipients = new SendRecipientList { new SendRecipient(docSignId, string.Empty) { CharCode = charCode } };
            SendResultList results = Send(new SendParams(recipients, addrType) { RcvId = rcvId, AddHdr = addHdr });
            return results.TryGetValue(docSignId, out SendResult result) && result == SendResult.Sended;
        }

        /// <summary>
        /// Sends each signed document of the list (its DOCSIGN row's file) to the address its type and receiver's id
        /// pick, encrypted where the firm's mail settings ask for it; the result of each, by the DOCSIGN row's code.
        /// </summary>
        public SendResultList Send(SendParams par)
        {
            SendResultList results = new SendResultList();
            foreach (SendRecipient recipient in par.Recipients)
                results[recipient.DocSignId] = SendResult.NotSend;
            if (results.Count == 0)
                return results;
            if (_SendContext == null)
                _SendContext = new SendContext(_Ctx);
            object wait = par.HideMsgBoxes ? null : _Ctx.ShowWait(MailResource.WaitSend);
            try
            {
                if (!_SendContext.Init(wait, par.AddrType, par.SoEnabled, par.HideMsgBoxes, false, null, out SendResult initErrorCode)
                    || !_SendContext.CheckMailSettings())
                {
                    foreach (long key in results.Keys.ToList())
                        results[key] = SendResult.SendError;
                    return results;
                }
                IZMail mail = ObjHelper.GetIMail;
                ADDRBOOKRow commonAddr = null;
                bool addrPicked = false;
                foreach (SendRecipient recipient in par.Recipients)
                {
                    DOCSIGNDataTable signs = ObjHelper.GetReps.GetDocumentSigningData(null, recipient.DocSignId);
                    DOCSIGNRow sign = signs == null || signs.Count == 0 ? null : signs[0];
                    if (sign == null || sign.IsSIGNFILENull() || sign.SIGNFILE.Length == 0)
                    {
                        results[recipient.DocSignId] = SendResult.NoFile;
                        continue;
                    }
                    ADDRBOOKRow addrRow;
                    if (recipient.AddrId.HasValue)
                        addrRow = mail.GetAddrByCode(recipient.AddrId.Value).FirstOrDefault();
                    else
                    {
                        // The documents that name no address share the one the user picks, asked once.
                        if (!addrPicked)
                            commonAddr = SelectAddr(par.AddrType, string.IsNullOrEmpty(recipient.RcvId) ? par.RcvId : recipient.RcvId);
                        addrPicked = true;
                        addrRow = commonAddr;
                    }
                    if (addrRow == null)
                        continue;
                    List<byte[]> rcvCerts = new List<byte[]>();
                    if (_SendContext.CryptMail)
                    {
                        CERTIFRow cert = GetSertByAddr(par.AddrType, addrRow, out string _);
                        if (cert == null)
                        {
                            results[recipient.DocSignId] = SendResult.NoCertificate;
                            ShowSendError(MailResource.ErrNoRcvCertif);
                            continue;
                        }
                        rcvCerts.Add(cert.CERTDATA);
                    }
                    long cardCode = sign.IsCARDCODENull() ? 0L : (long)sign.CARDCODE;
                    MailHeader header = MakeHeaderForSend(_SendContext, cardCode, -1, sign.FILENAME, _SendContext.MailSettings.EMAIL,
                        addrRow.IsCERTSERIALNull() ? string.Empty : addrRow.CERTSERIAL, addrRow.IsRCVDEPTNull() ? null : addrRow.RCVDEPT,
                        addrRow.IsRCVEMAILNull() ? string.Empty : addrRow.RCVEMAIL, addrRow.IsRCVNAMENull() ? string.Empty : addrRow.RCVNAME,
                        null, par.AddHdr, (DocSendStt)ObjHelper.GetReps.GetDocSendStt(cardCode),
                        sign.IsGOVFILENMNull() ? null : sign.GOVFILENM, null, null);
                    SpecOpUse specOpUse = _SendContext.SpecOpUse;
                    SendResult result = SendBlock(_SendContext, mail, ref specOpUse, recipient.CharCode, header, sign.FILENAME, null, cardCode, addrRow,
                        header.GetValue(MailHeader.HeaderKeys.RcvrEDRPOU), header.GetValue(MailHeader.HeaderKeys.RcvrDept), rcvCerts,
                        sign.SIGNFILE, false, par.IsFinalAnsw, out string errorMessage, out ExchangeMsgWay msgWay, recipient, (ZFormPart)(-1), null,
                        true, null, null, false, false, header.GetValue(MailHeader.HeaderKeys.GovFileName), false);
                    if (result == SendResult.SendOKMail)
                    {
                        results[recipient.DocSignId] = SendResult.Sended;
                        ObjHelper.GetReps.SaveDocSTT(cardCode, (int)DocSendStt.Sended);
                    }
                    else
                    {
                        results[recipient.DocSignId] = SendResult.SendError;
                        ShowSendError(errorMessage);
                    }
                }
                if (!par.HideMsgBoxes && !par.HideResultSendMsgBox && results.Values.All(result => result == SendResult.Sended))
                    MsgBox.Show(MailResource.SendOk, ObjHelper.GetGlobalConfig.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                if (wait != null)
                    _Ctx.HideWait(wait);
            }
            if (!par.HideMsgBoxes && par.RefreshView)
                _Ctx.RefreshView(true);
            return results;
        }

        /// <summary>SendMailDirect to the address book entry of that code (the document core's form).</summary>
        public SendResultList SendMailDirect(SendRecipientList docs, MailAddrType addrType, long rcvId)
        {
            return SendMailDirect(docs, addrType, rcvId.ToString());
        }

        /// <summary>Sends the signed documents as they are, not encrypted, to the address the type and id pick.</summary>
        public SendResultList SendMailDirect(SendRecipientList docs, MailAddrType addrType, string rcvId)
        {
            if (_SendContext == null)
                _SendContext = new SendContext(_Ctx);
            _SendContext.CryptMail = false;
            return Send(new SendParams(docs, addrType) { RcvId = rcvId });
        }

        /// <summary>
        /// Sends the documents to the tax office (PDR) the id picks, each as its own message under its file name, with the
        /// department's name in the header; the result of each, by the document's id.
        /// </summary>
        public SendResultList SendMailToPdr(SendToPdrParams docs, MailAddrType addrType, long rcvId, bool enableMessages)
        {
            SendResultList results = new SendResultList();
            foreach (SendToPdrParam doc in docs)
                results[doc.Id] = SendResult.NotSend;
            if (_SendContext == null)
                _SendContext = new SendContext(_Ctx);
            if (docs.Count == 0 || !_SendContext.Init(null, addrType, false, !enableMessages, false, null, out SendResult initErrorCode)
                || !_SendContext.CheckMailSettings())
            {
                foreach (long key in results.Keys.ToList())
                    results[key] = SendResult.SendError;
                return results;
            }
            ADDRBOOKRow addrRow = SelectAddr(addrType, rcvId.ToString());
            if (addrRow == null)
                return results;
            IZMail mail = ObjHelper.GetIMail;
            foreach (SendToPdrParam doc in docs)
            {
                MailHeader header = MakeHeaderForSend(_SendContext, doc.Id, -1, doc.FileName, _SendContext.MailSettings.EMAIL,
                    addrRow.IsCERTSERIALNull() ? string.Empty : addrRow.CERTSERIAL, docs.DeptPdr, addrRow.IsRCVEMAILNull() ? string.Empty : addrRow.RCVEMAIL,
                    docs.DeptPdrName ?? (addrRow.IsRCVNAMENull() ? string.Empty : addrRow.RCVNAME), null, null, DocSendStt.Send, null, null, null);
                header.HdrKvtDocType = doc.DocType;
                List<byte[]> rcvCerts = new List<byte[]>();
                CERTIFRow cert = _SendContext.CryptMail ? GetSertByAddr(addrType, addrRow, out string _) : null;
                if (cert != null)
                    rcvCerts.Add(cert.CERTDATA);
                else if (_SendContext.CryptMail)
                {
                    results[doc.Id] = SendResult.NoCertificate;
                    continue;
                }
                SpecOpUse specOpUse = _SendContext.SpecOpUse;
                SendResult result = SendBlock(_SendContext, mail, ref specOpUse, null, header, doc.FileName, null, doc.Id, addrRow,
                    header.GetValue(MailHeader.HeaderKeys.RcvrEDRPOU), docs.DeptPdr, rcvCerts, doc.Data, false, false, out string errorMessage,
                    out ExchangeMsgWay msgWay, null, (ZFormPart)(-1), null, true, null, null, false, false, null, false);
                results[doc.Id] = result == SendResult.SendOKMail ? SendResult.Sended : SendResult.SendError;
                if (result != SendResult.SendOKMail && enableMessages)
                    MsgBox.Show(errorMessage, MessageBoxIcon.Hand);
            }
            return results;
        }

        /// <summary>
        /// Sends one ready block to one recipient: encrypted for the recipients' certificates and signed with the firm's
        /// key where the mail is encrypted (packed only where not), mailed under its file name to the address's e-mail,
        /// and written to the card's journal as sent. SendOKMail where it went; SendErr, and the reason, where not.
        /// </summary>
        private SendResult SendBlock(SendContext sendContext, IZMail mail, ref SpecOpUse specOpUse, string charCode, MailHeader header,
            string fileName, string answerId, long cardCode, ADDRBOOKRow addrRow, string rcvEdrpou, string rcvDept, List<byte[]> rcvCerts,
            byte[] block, bool isAnswer, bool isFinalAnsw, out string errorMessage, out ExchangeMsgWay msgWay, SendRecipient sendRecipient,
            ZFormPart formPart, ISendRecipient recipient, bool writeJournal, string specOpFileName, FolderExportCounters counters,
            bool sendMessageAgain, bool usePostamt, string govFileName, bool multisided)
        {
            errorMessage = null;
            msgWay = ExchangeMsgWay.emwInternet;
            if (!string.IsNullOrEmpty(charCode))
                header.SetValue(MailHeader.HeaderKeys.TemplateName, charCode);
            if (!string.IsNullOrEmpty(answerId))
                header.SetValue(MailHeader.HeaderKeys.RcvMsgId, answerId);
            byte[] message;
            CertSk orgKey = sendContext.OrgCertSk;
            if (sendContext.CryptMail && rcvCerts.Count != 0 && orgKey != null)
                message = MailMsgBlock.MakeMULTIBlock(sendContext.Ctx.IdUser, header, block, rcvCerts, orgKey.Cert, orgKey.Sk, orgKey.Token, orgKey.Pwd,
                    true, sendContext.UseCadesCrypt);
            else
                message = MailMsgBlock.MakeBlock(sendContext.Ctx.IdUser, header, block, null, null, null, null, null, false, true, false);
            if (message == null)
            {
                errorMessage = MailResource.ErrSendMail;
                return SendResult.SendErr;
            }
            string email = addrRow == null || addrRow.IsRCVEMAILNull() ? null : addrRow.RCVEMAIL;
            string messageId = null;
            if (!SendBlockByMail(sendContext, mail, specOpUse, fileName, email, addrRow == null || addrRow.IsWEBSERVICENull() ? (short)1 : addrRow.WEBSERVICE,
                message, false, null, ref messageId, ref msgWay, null, null))
            {
                errorMessage = string.IsNullOrEmpty(messageId) ? MailResource.ErrSendMail : messageId;
                if (recipient != null)
                    recipient.ErrorMessage = errorMessage;
                return SendResult.SendErr;
            }
            if (writeJournal && cardCode > 0)
                ObjHelper.GetReps.AddCardJournalOperWithSendStt(cardCode, fileName, OperFileType.Sent, DocSendStt.Sended, string.Empty, message, null,
                    addrRow == null || addrRow.IsRCVTYPENull() ? (int?)null : addrRow.RCVTYPE, rcvEdrpou, email, sendContext.Ctx.UserLogin, msgWay);
            return SendResult.SendOKMail;
        }

        /// <summary>
        /// Mails the block as the attachment under its file name, from the firm's address through its outgoing server
        /// (the mail settings' SMTP server, port, encryption and log-in). True where the server took it; where not,
        /// the server's answer goes back in the message id's place.
        /// </summary>
        public bool SendBlockByMail(SendContext sendContext, IZMail mail, SpecOpUse specOpUse, string fileName, string toMail, short webService,
            byte[] block, bool useDirectConnection, string webServiceAddr, ref string messageId, ref ExchangeMsgWay msgWay, string subject = null,
            string body = null)
        {
            MAILSERVERSRow settings = sendContext.MailSettings ?? GetMailSettings();
            if (settings == null || string.IsNullOrEmpty(toMail) || settings.IsSMTP_SERVERNull())
            {
                messageId = MailResource.ChkMailError;
                return false;
            }
            MimeMessage message = new MimeMessage();
            message.From.Add(MailboxAddress.Parse(settings.EMAIL));
            foreach (string address in toMail.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                message.To.Add(MailboxAddress.Parse(address.Trim()));
            message.Subject = subject ?? fileName;
            BodyBuilder builder = new BodyBuilder { TextBody = body ?? string.Empty };
            builder.Attachments.Add(fileName, block, new MimeKit.ContentType("application", "octet-stream"));
            message.Body = builder.ToMessageBody();
            try
            {
                using (SmtpClient client = new SmtpClient())
                {
                    bool ssl = !settings.IsSMTP_SSLNull() && settings.SMTP_SSL != 0;
                    int port = settings.IsSMTP_PORTNull() || settings.SMTP_PORT == 0 ? (ssl ? 465 : 25) : (int)settings.SMTP_PORT;
                    client.Connect(settings.SMTP_SERVER, port, ssl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
                    if (!settings.IsSMTP_AUTHNull() && settings.SMTP_AUTH != 0)
                        client.Authenticate(settings.IsSMTP_LOGINNull() ? settings.EMAIL : settings.SMTP_LOGIN, settings.IsSMTP_PASSNull() ? string.Empty : settings.SMTP_PASS);
                    client.Send(message);
                    client.Disconnect(true);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(className + nameof(SendBlockByMail), ex.Message);
                messageId = ex.Message;
                return false;
            }
            messageId = message.MessageId;
            msgWay = ExchangeMsgWay.emwInternet;
            return true;
        }

        /// <summary>The address the type and the receiver's id pick: the user picks it among the type's addresses.</summary>
        private ADDRBOOKRow SelectAddr(MailAddrType addrType, string rcvId)
        {
            return int.TryParse(rcvId, out int part) && part >= 0 ? _Ctx.ShowSelAddr(addrType, part, false) : _Ctx.ShowSelAddr(addrType);
        }

        /// <summary>The address row given by its id, else the firm's address of that EDRPOU (and department).</summary>
        private ADDRBOOKRow SeekAddr(SendContext sendContext, string edrpou, long? addrBookId, IZMail mail, string dept)
        {
            if (addrBookId.HasValue)
                return mail.GetAddrByCode(addrBookId.Value).FirstOrDefault();
            return mail.GetAddrListByType(sendContext.AddrType, sendContext.Ctx.FirmCode).FirstOrDefault(row =>
                !row.IsRCVPARENTNull() && row.RCVPARENT == edrpou
                && (string.IsNullOrEmpty(dept) ? row.IsRCVDEPTNull() || row.RCVDEPT.Trim().Length == 0 : !row.IsRCVDEPTNull() && row.RCVDEPT == dept));
        }

        /// <summary>The firm's partner address of that EDRPOU (its certificate's serial), whatever its department.</summary>
        private ADDRBOOKRow GetAddrById(SendContext sendContext, string edrpou)
        {
            return ObjHelper.GetIMail.GetAddrListByType(MailAddrType.Partner, sendContext.Ctx.FirmCode).FirstOrDefault(row =>
                !row.IsCERTSERIALNull() && row.CERTSERIAL == edrpou);
        }

        /// <summary>
        /// The recipient's encryption certificate that the address names (the registry's, else the address's own); the
        /// address row and the recipient's EDRPOU go back with it.
        /// </summary>
        private CERTIFRow GetRcvCertForSend(SendContext sendContext, string edrpou, IReps reps, ref ADDRBOOKRow addrRow, out string rcvEdrpou)
        {
            if (addrRow == null)
                addrRow = GetAddrById(sendContext, edrpou);
            rcvEdrpou = addrRow == null || addrRow.IsCERTSERIALNull() ? edrpou : addrRow.CERTSERIAL;
            return addrRow == null ? null : GetSertByAddr(sendContext.AddrType, addrRow, out string _);
        }

        /// <summary>
        /// The transport header of a sent message: the caller's added values, then the file, the sender (the firm's EDRPOU,
        /// department and address) and the recipient (EDRPOU, department, address and name), the send status and the
        /// file names the tax service and the partner gave the document.
        /// </summary>
        private MailHeader MakeHeaderForSend(SendContext sendContext, long cardCode, int docType, string fileName, string srcEmail,
            string rcvEdrpou, string rcvDept, string rcvEmail, string rcvName, string kvtNum, MailHeader addHdr, DocSendStt sendStt,
            string govFileName, string origPartnerFileName, ISendRecipient recipient)
        {
            MailHeader header = new MailHeader();
            if (addHdr != null)
                header.ParseBlock(addHdr.GetBlock(), out byte[] _);
            header.SetValue(MailHeader.HeaderKeys.FileName, fileName);
            header.SetValue(MailHeader.HeaderKeys.SndrEDRPOU, sendContext.Ctx.FirmEDRPOU);
            header.SetValue(MailHeader.HeaderKeys.SndrDept, sendContext.Ctx.FirmDept);
            header.SetValue(MailHeader.HeaderKeys.SndrEMail, srcEmail);
            header.SetValue(MailHeader.HeaderKeys.RcvrEDRPOU, rcvEdrpou);
            header.SetValue(MailHeader.HeaderKeys.RcvrDept, rcvDept);
            header.SetValue(MailHeader.HeaderKeys.RcvrEMail, rcvEmail);
            header.SetValue(MailHeader.HeaderKeys.RcvrName, rcvName);
            header.SetValue(MailHeader.HeaderKeys.KvtSttID, kvtNum);
            header.SetValue(MailHeader.HeaderKeys.SendStt, ((int)sendStt).ToString());
            header.SetValue(MailHeader.HeaderKeys.GovFileName, govFileName);
            header.SetValue(MailHeader.HeaderKeys.HDR_OrigFileName, origPartnerFileName);
            if (docType >= 0)
                header.SetValue(MailHeader.HeaderKeys.DocType, docType.ToString());
            return header;
        }

        /// <summary>
        /// Sends again every receipt (KVT operation with its data) the card's journal holds, each to the firm's partner
        /// address of the EDRPOU the receipt went to, signed with the key and encrypted for the certificate the received
        /// message was encrypted with; a receipt whose address or block cannot be had is logged and left.
        /// </summary>
        public void ReSendAllKvt(long cardCode, byte[] cert, byte[] sKey, string sKeyPwd, byte[] encipherCert)
        {
            if (_SendContext == null)
                _SendContext = new SendContext(_Ctx);
            if (_SendContext.MailSettings == null)
                _SendContext.MailSettings = GetMailSettings();
            IZMail mail = ObjHelper.GetIMail;
            foreach (ZvitData.DocJournalDS.CARDJOURNALOPERRow row in ObjHelper.GetReps.GetCardJournalByCode(cardCode))
            {
                if (row.IsFILETYPENull() || row.FILETYPE != (int)OperFileType.KVT || row.IsDATAFILENull() || row.IsPEDRPOUNull())
                    continue;
                ADDRBOOKRow addrRow = GetAddrById(_SendContext, row.PEDRPOU);
                MailHeader header = MakeHeaderForSend(_SendContext, cardCode, -1, row.FILENAME, _SendContext.MailSettings?.EMAIL,
                    row.PEDRPOU, row.IsPDEPTNull() ? null : row.PDEPT, addrRow == null || addrRow.IsRCVEMAILNull() ? null : addrRow.RCVEMAIL,
                    addrRow == null || addrRow.IsRCVNAMENull() ? null : addrRow.RCVNAME, null, null, DocSendStt.Send, null, null, null);
                byte[] block = MailMsgBlock.MakeBlock(_Ctx.IdUser, header, row.DATAFILE, encipherCert, cert, sKey, sKeyPwd);
                string messageId = null;
                ExchangeMsgWay msgWay = ExchangeMsgWay.emwInternet;
                if (addrRow == null || block == null || !SendBlockByMail(_SendContext, mail, SpecOpUse.Default, row.FILENAME,
                    addrRow.IsRCVEMAILNull() ? null : addrRow.RCVEMAIL, 1, block, false, null, ref messageId, ref msgWay))
                    Logger.LogError(className + nameof(ReSendAllKvt), string.Format("The receipt {0} of card {1} is not sent again: {2}",
                        row.FILENAME, cardCode, messageId));
            }
        }

        /// <summary>
        /// Before a primary document goes out, checks that its firm's own template (the recipient's GUID and char code)
        /// stands on the global templates' server, where the partner opens it; publishing one needs the user's signature
        /// (the template designer does it), so a template not published is only logged.
        /// </summary>
        private void PushRTFTemplateToServer(SendBlockRecipient recipient, long cardCode, SendContext sendContext)
        {
            if (string.IsNullOrEmpty(recipient.GUID) || string.IsNullOrEmpty(recipient.CharCode)
                || (!string.IsNullOrEmpty(recipient.OWNEREDRPOU) && recipient.OWNEREDRPOU != sendContext.Ctx.FirmEDRPOU))
                return;
            if (!ObjHelper.GetRTFTmpl.CheckIsTemplateExists(sendContext.Ctx.FirmCode, recipient.CharCode, true))
                Logger.LogWarning(className + nameof(PushRTFTemplateToServer),
                    string.Format("The template {0} ({1}) of card {2} is not published", recipient.CharCode, recipient.GUID, cardCode));
        }

        private void ShowSendError(string message)
        {
            Logger.LogError(className + "Send", message);
            if (_SendContext != null && !_SendContext.HideMsgBoxes && !string.IsNullOrEmpty(message))
                MsgBox.Show(message, MessageBoxIcon.Hand);
        }
    }
}
