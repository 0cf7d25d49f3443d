using ZvitInterface;
using ZvitInterface.Mail;

namespace ZvitShared.MailFiltering.IsolatedProcessing
{
    /// <summary>What the journal and the statuses of the document take once its answer has been sent.</summary>
    public class ContinuationProps
    {
        public ContinualtionType Type { get; set; }

        public MailHeader Header { get; set; }

        public byte[] Block { get; set; }

        public string FileName { get; set; }

        public string ReceiverEdrpou { get; set; }

        public DocSendStt SendStt { get; set; }

        public ExchangeMsgWay MsgWay { get; set; }

        public string SysMessage { get; set; }

        public bool Imported { get; set; }

        public bool Duplicate { get; set; }

        public bool DisableJournal { get; set; }

        public bool BuildRplProto { get; set; }

        public bool IsAutoRpl { get; set; }
    }
}
