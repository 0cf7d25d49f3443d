using System;
using System.Collections.Generic;
using System.Linq;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.RTFDoc;
using ZvitInterface.UniCrypt;
using ZvitShared.EDI;
using ZvitShared.Helpers;

namespace ZvitShared.MailFiltering.Filters
{
    /// <summary>
    /// The filter of received primary documents (the piece the first commit lacks: the IMailProcessor members and the
    /// state the other pieces share). It takes a universal container (EDI) that holds a primary document
    /// (MIVENO_XML) or its receipt (MIVENO_KVT), imports it as ImportFromEDIContainer does, tells the message's
    /// protocol what failed, and sends the receipts the import prepared to the sender.
    /// </summary>
    public partial class RTFDocMailFilter : IMailProcessor
    {
        private static readonly string className = "RTFDocMailFilter.";

        /// <summary>The received files whose document was held open by a user: they wait to be received again.</summary>
        private static readonly List<string> _LockedFileNames = new List<string>();

        private Ctx _Ctx;

        /// <summary>The new exchange of multi-sided documents (the firm's own outgoing copies come back through the mail too).</summary>
        private bool _NewSdoXchg;

        /// <summary>The format of the header's Timestamp (as the senders write it).</summary>
        private string DateTimeFormat
        {
            get { return "yyyyMMddHHmmss"; }
        }

        public void Init(Ctx context)
        {
            _Ctx = context;
            _NewSdoXchg = context.NewSdoXchg;
        }

        public void SetListMailProcessor(List<IMailProcessor> ListMailProcessor)
        {
        }

        public void BeginProcess(IMailReceivePrt mailProto)
        {
        }

        public void EndProcess(IMailReceivePrt mailProto)
        {
        }

        /// <summary>
        /// A container with a primary document or its receipt is taken: the card's code comes back (0 when the
        /// message made none), -1 for any other message.
        /// </summary>
        public long ProcessMessage(ZMailFile mf, string dataFileName, ExchangeMsgWay exchangeMsgWay, MailHeader header, byte[] body, byte[] docBody,
            IMailReceivePrt mailProto, IMailAnswTransport mailAnswTransport, EDIMessage EDIMessage)
        {
            if (EDIMessage == null || EDIMessage.MessageRoot == null || EDIMessage.MessageRoot.NestedItems == null
                || !EDIMessage.MessageRoot.NestedItems.Any(i => i.Type == EDIMessage.MsgItemType.MIVENO_XML || i.Type == EDIMessage.MsgItemType.MIVENO_KVT))
                return -1;

            var answKvt = new List<MailAnswKvtData>();
            long cardCode;
            DocImpCancelled cancelReason;
            string error = ImportFromEDIContainer(EDIMessage, header, body, docBody, mailProto, mailAnswTransport.EncipherCert, exchangeMsgWay,
                out cardCode, answKvt, mailAnswTransport, out cancelReason);
            if (!string.IsNullOrEmpty(error))
            {
                mailProto.AddText(header.GetValue(MailHeader.HeaderKeys.OrigFileName, dataFileName), error);
                MELVILIA.Config.Logger.LogError(className + "ProcessMessage", error);
            }
            foreach (MailAnswKvtData kvt in answKvt)
                mailAnswTransport.SendAnswKvt(kvt.EMail, kvt.FileName, kvt.Data, kvt.AddrType, false, kvt.CardCode, kvt.Subject);
            return cardCode > 0 ? cardCode : 0;
        }

        /// <summary>
        /// The signed data's content and its signers: the crypto library's answer (0 when the signature was read),
        /// the signers' certificates read as the firm's and its partners', the first signer with an EDRPOU apart.
        /// </summary>
        private static int ProcessWithUniCrypt(byte[] signedData, out byte[] content, out List<UAExtCertInfo> signers, out UAExtCertInfo? signerEdrpou)
        {
            signers = new List<UAExtCertInfo>();
            signerEdrpou = null;
            List<byte[]> certificates;
            List<UATSInfo> timeStamps;
            int hr = UniCryptWrapper.CadesCheckSign(signedData, out certificates, out timeStamps, out content);
            if (hr != 0)
            {
                content = signedData;
                return hr;
            }
            foreach (byte[] cert in certificates ?? new List<byte[]>())
            {
                UAExtCertInfo info = default(UAExtCertInfo);
                if (UniCryptWrapper.UCL_Cert_GetExtStructB(cert, ref info) != 0)
                    continue;
                signers.Add(info);
                if (signerEdrpou == null && !string.IsNullOrEmpty(info.EDRPOU))
                    signerEdrpou = info;
            }
            return 0;
        }

        /// <summary>
        /// A template's body as the templates' export writes it, made plain in place: Base64 of the raw LZMA of the
        /// body's windows-1251 text when packing made it smaller, else the text itself (left as it is).
        /// </summary>
        public static void UnCompressTemplate(ref string template)
        {
            if (string.IsNullOrEmpty(template))
                return;
            byte[] packed;
            try
            {
                packed = Convert.FromBase64String(template);
            }
            catch (FormatException)
            {
                return;
            }
            byte[] plain = ZipPacker.UnpackRawLZMA(packed);
            if (plain != null)
                template = System.Text.Encoding.GetEncoding(1251).GetString(plain);
        }

        /// <summary>The document's attachments of the names received replaced by the received ones (a receipt's attachments).</summary>
        private void RewriteAttachments(List<RtfAppendixe> attachments, long cardCode)
        {
            IAppendixRD appendixes = MELVILIA.Config.MELVILIAEnvironment.GetObject<IAppendixRD>();
            foreach (RtfAppendixe old in (appendixes.GetAppendixesForDoc(cardCode) ?? Enumerable.Empty<RtfAppendixe>()).ToList())
                if (attachments.Any(a => string.Equals(a.FileName, old.FileName, StringComparison.OrdinalIgnoreCase)))
                    appendixes.DeleteAppendix(old.Code);
            foreach (RtfAppendixe attachment in attachments)
                appendixes.AddFile(_Ctx.FirmCode, attachment, 0);
        }
    }
}
