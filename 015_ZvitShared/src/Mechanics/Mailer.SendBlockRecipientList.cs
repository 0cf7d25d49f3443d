using System;
using System.Collections.Generic;

namespace ZvitShared.Mechanics
{
    public partial class Mailer
    {
        public class SendBlockRecipientList : List<SendBlockRecipient>
        {
            /// <summary>Told the result of each sent block; answering true stops the sending of the rest.</summary>
            public static Func<SendResult, bool> SendMessageHandler;
        }
    }
}
