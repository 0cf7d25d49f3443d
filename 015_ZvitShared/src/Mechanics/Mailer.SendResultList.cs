using System.Collections.Generic;

namespace ZvitShared.Mechanics
{
    public partial class Mailer
    {
        /// <summary>How the sending of each signed document ended, by the code of its DOCSIGN row.</summary>
        public class SendResultList : Dictionary<long, SendResult>
        {
        }
    }
}
