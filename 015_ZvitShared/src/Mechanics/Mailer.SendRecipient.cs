namespace ZvitShared.Mechanics
{
    public partial class Mailer
    {
        /// <summary>
        /// One signed document (its DOCSIGN row) to send, and to whom: the recipient's code or address id, or none
        /// when the address type alone names the recipient.
        /// </summary>
        public class SendRecipient
        {
            public long DocSignId { get; set; }

            /// <summary>The recipient's EDRPOU (or other id the address type reads); empty when the type names it.</summary>
            public string RcvId { get; set; }

            /// <summary>The id of the recipient's address row, when the caller picked one.</summary>
            public long? AddrId { get; set; }

            public string CharCode { get; set; }

            /// <summary>Set on small documents of a batch, which are sent later in one go.</summary>
            public bool DelayedSending { get; set; }

            public SendRecipient(long docSignId)
                : this(docSignId, string.Empty)
            {
            }

            public SendRecipient(long docSignId, string rcvId)
            {
                DocSignId = docSignId;
                RcvId = rcvId;
            }

            public SendRecipient(long docSignId, long addrId)
                : this(docSignId, string.Empty)
            {
                AddrId = addrId;
            }
        }
    }
}
