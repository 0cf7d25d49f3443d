using System;
using System.Collections.Generic;
using System.IO;
using MailKit.Net.Pop3;
using MailKit.Security;
using MELVILIA.Config;
using MimeKit;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.MessageParsingData;
using ZvitShared.EDI;
using ZvitShared.MailFiltering;
using ZvitShared.MessageParsing;
using ZvitShared.Resource;
using static ZvitData.MailAddrBookDS;

namespace ZvitShared.Mechanics
{
    public partial class Mailer
    {
        public MailRcvPrt Receive()
        {
            return Receive(false);
        }

        /// <summary>Receives the firm's mail (see ReceiveCorrespondence), showing the protocol unless hideData is asked
        /// (UCComparisonERAN names the flag; the menus' "check mail" pass false, to see what came).</summary>
        public MailRcvPrt Receive(bool hideData)
        {
            return ReceiveMail(null, !hideData);
        }

        /// <summary>Receives the firm's mail on the caller's own thread, its protocol not shown (the caller runs it on a
        /// worker thread of its own).</summary>
        public MailRcvPrt ReceiveNoThread()
        {
            return ReceiveMail(null, false);
        }

        /// <summary>
        /// Receives the firm's mail for a part of the program with the keys given (put into the keys' cache first) and
        /// hands each received file to the mail filters; the protocol of what came.
        /// </summary>
        public MailRcvPrt ReceiveCorrespondence(List<CertSk> keys, bool auto, bool rcvFromChild, object rcvParams, MessageCategory category,
            MessageTargetSubsystem targetSubsystem, bool showProto)
        {
            return ReceiveMail(keys, showProto);
        }

        /// <summary>
        /// Takes the messages of the firm's mail box from its incoming server (the mail settings' POP3 server, port,
        /// encryption and log-in) and hands each attached file to the mail filters; a message whose files a filter took
        /// is deleted from the box, the rest stay. The protocol tells what came and what failed.
        /// </summary>
        private MailRcvPrt ReceiveMail(List<CertSk> keys, bool showProto)
        {
            MailRcvPrt prt = new MailRcvPrt();
            MAILSERVERSRow settings = GetMailSettings();
            if (settings == null || settings.IsPOP3_SERVERNull() || settings.POP3_SERVER.Length == 0)
            {
                prt.AddText(MailResource.ChkMailError, MailResource.ProtoEmpty);
                return prt;
            }
            if (keys != null && keys.Count != 0)
                _Ctx.KeysCache.Put(keys);
            CertSk orgKey = GetMailRcvCertInfo(false);
            IncomingMailFilters filters = new IncomingMailFilters(_Ctx);
            filters.Init(_Ctx);
            filters.BeginProcess(prt);
            IncRcvThreadsCnt();
            try
            {
                using (Pop3Client client = new Pop3Client())
                {
                    bool ssl = !settings.IsPOP3_SSLNull() && settings.POP3_SSL != 0;
                    int port = settings.IsPOP3_PORTNull() || settings.POP3_PORT == 0 ? (ssl ? 995 : 110) : (int)settings.POP3_PORT;
                    client.Connect(settings.POP3_SERVER, port, ssl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
                    client.Authenticate(settings.IsPOP3_LOGINNull() ? settings.EMAIL : settings.POP3_LOGIN, settings.IsPOP3_PASSNull() ? string.Empty : settings.POP3_PASS);
                    int count = client.Count;
                    for (int index = 0; index < count; index++)
                    {
                        MimeMessage message = client.GetMessage(index);
                        bool taken = false;
                        foreach (MimeEntity attachment in message.Attachments)
                        {
                            MimePart part = attachment as MimePart;
                            if (part == null)
                                continue;
                            using (MemoryStream data = new MemoryStream())
                            {
                                part.Content.DecodeTo(data);
                                data.Position = 0;
                                ZMailFile mf = new ZMailFile { Name = part.FileName, Method = RcvMethod.Recipient };
                                string msgId = message.MessageId;
                                taken |= ProcessMessage(orgKey, filters, mf, part.FileName, data, prt, null, false, MailXchgMode.Auto,
                                    message.From.ToString(), message.Subject, true, showProto, null, true, new RejectedCertificates(),
                                    MessageTargetSubsystem.ReportService, null, null, ref msgId) > -1;
                            }
                        }
                        if (taken)
                            client.DeleteMessage(index);
                    }
                    client.Disconnect(true);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(className + nameof(Receive), ex.Message);
                prt.AddText(MailResource.ChkMailError, ex.Message);
            }
            finally
            {
                filters.EndProcess(prt);
                DecRcvThreadsCnt();
            }
            if (showProto)
                _Ctx.ShowProtoExHandler?.Invoke(prt);
            return prt;
        }

        /// <summary>
        /// ProcessMessage for the callers that keep the message id as a number (the state queries' import): the id
        /// handed on as text and read back as a number when it is one.
        /// </summary>
        public long ProcessMessage(CertSk orgCertSk, IncomingMailFilters filters, ZMailFile mf, string dataFileName, Stream message,
            MailRcvPrt prt, IMailAnswTransport answTransport, bool isolated, MailXchgMode mode, string senderEmail, string subject,
            bool deleteAfterProcess, bool showMessages, List<CertSk> tempKeys, bool checkSign, RejectedCertificates rejected,
            MessageTargetSubsystem targetSubsystem, EDIMessage ediMessage, string answerFileName, ref long msgId)
        {
            string id = msgId == 0 ? null : msgId.ToString();
            long result = ProcessMessage(orgCertSk, filters, mf, dataFileName, message, prt, answTransport, isolated, mode, senderEmail,
                subject, deleteAfterProcess, showMessages, tempKeys, checkSign, rejected, targetSubsystem, ediMessage, answerFileName, ref id);
            if (long.TryParse(id, out long parsed))
                msgId = parsed;
            return result;
        }

        /// <summary>
        /// Processes one received file: its transport header read, deciphered with the firm's key (or one of the
        /// temporary keys or the keys' cache) where it is enciphered, its packing and signatures stripped, and handed to
        /// the mail filters. The journal code of the operation the filter that took it made; -1 where none took it or
        /// it could not be deciphered (the file is then marked so, under the key's certificate, in the protocol).
        /// </summary>
        public long ProcessMessage(CertSk orgCertSk, IncomingMailFilters filters, ZMailFile mf, string dataFileName, Stream message,
            MailRcvPrt prt, IMailAnswTransport answTransport, bool isolated, MailXchgMode mode, string senderEmail, string subject,
            bool deleteAfterProcess, bool showMessages, List<CertSk> tempKeys, bool checkSign, RejectedCertificates rejected,
            MessageTargetSubsystem targetSubsystem, EDIMessage ediMessage, string answerFileName, ref string msgId)
        {
            byte[] block;
            using (MemoryStream data = new MemoryStream())
            {
                message.CopyTo(data);
                block = data.ToArray();
            }
            if (block.Length == 0)
                return -1;
            MailHeader header = new MailHeader();
            if (!header.ParseBlock(block, out byte[] body))
                body = block;
            byte[] docBody = DocOpParser.ParseOpBlock(body, false, _Ctx.SignCheckParams ?? new SignCheckParams(), _Ctx.IdUser, out OpInfo opInfo, true, false);
            if (docBody == null)
            {
                List<CertSk> keys = new List<CertSk>();
                if (orgCertSk != null)
                    keys.Add(orgCertSk);
                if (tempKeys != null)
                    keys.AddRange(tempKeys);
                keys.AddRange(_Ctx.KeysCache);
                foreach (CertSk key in keys)
                {
                    if (Decrypt(body, out byte[] decrypted, key.Cert, key.Sk, key.Token, key.Pwd, targetSubsystem) == 0 && decrypted != null)
                    {
                        docBody = DocOpParser.ParseOpBlock(decrypted, false, _Ctx.SignCheckParams ?? new SignCheckParams(), _Ctx.IdUser, out opInfo, true, false);
                        break;
                    }
                }
                if (docBody == null)
                {
                    mf.NotDecrypted = true;
                    string serial = orgCertSk?.Serial ?? string.Empty;
                    if (!prt.CertProtoItems.TryGetValue(serial, out MailCertProtoItem item))
                        prt.CertProtoItems.Add(serial, item = new MailCertProtoItem());
                    item.Files.Add(mf);
                    return -1;
                }
            }
            MailHeader transHeader = opInfo.TransHeader ?? header;
            msgId = transHeader.GetValue(MailHeader.HeaderKeys.MessageID, msgId);
            return filters.ProcessMessage(mf, dataFileName, ExchangeMsgWay.emwInternet, transHeader, body, docBody, prt, answTransport, ediMessage);
        }
    }
}
