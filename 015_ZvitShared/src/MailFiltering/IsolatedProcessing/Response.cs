using ZvitInterface;
using ZvitInterface.Mail;
using ZvitShared.Mechanics;

namespace ZvitShared.MailFiltering.IsolatedProcessing
{
    /// <summary>An answer of an isolated message: to whom and how it goes, and what follows once it is sent.</summary>
    public class Response
    {
        public RcvMethod ReceiverType { get; set; }

        public byte[] Message { get; set; }

        public MailHeader Header { get; set; }

        public Mailer.SendBlockRecipient BlockRecipient { get; set; }

        public bool SignWithEncipherCert { get; set; }

        public byte[] ReceiverEncipherCert { get; set; }

        public int PostamtTask { get; set; }

        public long CardCode { get; set; }

        public ContinuationProps ContinuationProps { get; set; }
    }
}
