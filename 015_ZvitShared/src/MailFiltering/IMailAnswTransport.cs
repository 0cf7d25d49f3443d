using System.Collections.Generic;
using ZvitInterface;
using ZvitInterface.UniCrypt;

namespace ZvitShared.MailFiltering
{
    /// <summary>
    /// How a filter answers the message it processes: the keys and certificates of the receipt, the receipts it sends,
    /// and, where the message is processed in isolation, the message whose responses are sent after it.
    /// </summary>
    public interface IMailAnswTransport
    {
        /// <summary>The message processed in isolation, or null when answers go out at once.</summary>
        IsolatedProcessing.Message IsolatedMessage { get; }

        /// <summary>The organisation's encipher key, which signs the answers.</summary>
        CertSk OrgEncipherCertSk { get; }

        /// <summary>The certificates of the signers of the processed document.</summary>
        List<UAExtCertInfo> SignCertList { get; }

        /// <summary>The certificate the message was enciphered with by its sender.</summary>
        byte[] EncipherCert { get; }

        /// <summary>The signer's certificate that is not the stamp's.</summary>
        UAExtCertInfo? NonStampSertInfo { get; set; }

        void SendAnswKvt(string recipient, string fileName, byte[] data, MailAddrType addrType, bool compress, long cardCode, string subject = null);

        /// <summary>Waits until the messages of the same sender processed beside this one are done.</summary>
        void WaitMessageProcessed(string sender);

        void MessageProcessingCompleted(string sender);
    }
}
