using System;
using ZvitInterface;
using ZvitShared.MailFiltering.IsolatedProcessing;

namespace ZvitShared.Mechanics
{
    public partial class Mailer
    {
        /// <summary>
        /// A block (a signed document or answer) to send to one recipient, with what its sending needs; the blocks
        /// are sent ordered by recipient, so that one connection serves each.
        /// </summary>
        public class SendBlockRecipient : IComparable<SendBlockRecipient>
        {
            public long CardCode { get; set; }

            public string FileName { get; set; }

            public string EDRPOU { get; set; }

            public string Dept { get; set; }

            public byte[] Block { get; set; }

            public ContinuationProps ContinuationProps { get; set; }

            public int CompareTo(SendBlockRecipient other)
            {
                int result = String.CompareOrdinal(EDRPOU, other.EDRPOU);
                return result != 0 ? result : String.CompareOrdinal(Dept, other.Dept);
            }
        }
    }
}
