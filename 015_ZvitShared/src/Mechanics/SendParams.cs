using ZvitInterface;
using ZvitInterface.Mail;

namespace ZvitShared.Mechanics
{
    /// <summary>
    /// What one call of the mailer's sending takes: the documents (signed documents, or ready blocks, one-sided
    /// and many-sided), the address type and how to send them.
    /// </summary>
    public class SendParams
    {
        public Mailer.SendRecipientList Recipients { get; }

        public Mailer.SendBlockRecipientList SendBlockRecipients { get; }

        public Mailer.SendBlockRecipientList SendBlockMultisided { get; }

        public MailAddrType AddrType { get; }

        /// <summary>The recipient's id when the documents do not name one.</summary>
        public string RcvId { get; set; }

        /// <summary>Sends through the special operator.</summary>
        public bool SoEnabled { get; set; }

        /// <summary>A header whose values the header of each sent message takes.</summary>
        public MailHeader AddHdr { get; set; }

        public bool HideMsgBoxes { get; set; }

        /// <summary>Shows no message of the sending's result (its errors still show unless HideMsgBoxes).</summary>
        public bool HideResultSendMsgBox { get; set; }

        public bool UseCadesCrypt { get; set; }

        public bool IsSOAnsw { get; set; }

        public bool IsFinalAnsw { get; set; }

        /// <summary>
        /// Asks the result of each block by its file name (the tax invoices' answers match their results so); the
        /// sending of blocks gives it in any case.
        /// </summary>
        public bool SendOkDetailedList { get; set; }

        public int SDocType { get; set; }

        /// <summary>Refreshes the journals once the sending is over.</summary>
        public bool RefreshView { get; set; } = true;

        public SendParams(Mailer.SendRecipientList recipients, MailAddrType addrType)
        {
            Recipients = recipients;
            AddrType = addrType;
        }

        public SendParams(Mailer.SendBlockRecipientList blockRecipients, MailAddrType addrType)
            : this(blockRecipients, new Mailer.SendBlockRecipientList(), addrType)
        {
        }

        public SendParams(Mailer.SendBlockRecipientList singlesided, Mailer.SendBlockRecipientList multisided, MailAddrType addrType)
        {
            Recipients = new Mailer.SendRecipientList();
            SendBlockRecipients = singlesided;
            SendBlockMultisided = multisided;
            AddrType = addrType;
        }
    }
}
