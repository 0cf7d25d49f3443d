/*
 * Holds, as a plain list, the signed documents to send with their recipients.
 */
using System.Collections.Generic;

namespace ZvitShared.Mechanics
{
    public partial class Mailer
    {
        /// <summary>
        /// Adds no members, so order and duplicates are kept as added.
        /// </summary>
        public class SendRecipientList : List<SendRecipient>
        {
        }
    }
}
