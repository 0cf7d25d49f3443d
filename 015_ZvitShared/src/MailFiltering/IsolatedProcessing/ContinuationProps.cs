using ZvitInterface;
using ZvitInterface.Mail;
using ZvitShared.Helpers;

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

        public string ReceiverDept { get; set; }

        /// <summary>The signing record (DOCSIGN row) of the document sent.</summary>
        public long DocSignCode { get; set; }

        /// <summary>True when the document goes as one the receiver is not to process (RtfDocManagerShared's ENDPROCESS).</summary>
        public bool Unprocessable { get; set; }

        public string ErrorMessage { get; set; }

        public string WarnMessage { get; set; }

        public DocSendStt SendStt { get; set; }

        public ExchangeMsgWay MsgWay { get; set; }

        public string SysMessage { get; set; }

        public bool Imported { get; set; }

        public bool Duplicate { get; set; }

        public bool DisableJournal { get; set; }

        public bool BuildRplProto { get; set; }

        public bool IsAutoRpl { get; set; }

        /// <summary>The card's state to set once the block is sent (none: left as it is).</summary>
        public DocSendStt? SetSendStt { get; set; }

        /// <summary>The invoice's partner-side sending status to set once the block is sent (none: left as it is).</summary>
        public NaklStatus? SetNaklStatusPartner { get; set; }

        /// <summary>The invoice's tax-office-side sending status to set once the block is sent (none: left as it is).</summary>
        public NaklStatus? SetNaklStatusDPA { get; set; }
    }
}
