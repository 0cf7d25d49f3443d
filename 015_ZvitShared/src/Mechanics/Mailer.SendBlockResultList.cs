using System.Collections.Generic;

namespace ZvitShared.Mechanics
{
    public partial class Mailer
    {
        /// <summary>The result of each sent block, by its file name.</summary>
        public class SendBlockResultList : Dictionary<string, SendResult>
        {
        }
    }
}
