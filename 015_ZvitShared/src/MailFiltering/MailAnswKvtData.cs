using ZvitInterface;

namespace ZvitShared.MailFiltering
{
    /// <summary>A receipt that a filter prepares for the sender of a received document, sent after the message is processed.</summary>
    public class MailAnswKvtData
    {
        public string EMail { get; set; }

        public string FileName { get; set; }

        public byte[] Data { get; set; }

        public string Subject { get; set; }

        public MailAddrType AddrType { get; set; }

        public bool Multisided { get; set; }

        public long CardCode { get; set; }

        public DocSendStt SendStt { get; set; }
    }
}
