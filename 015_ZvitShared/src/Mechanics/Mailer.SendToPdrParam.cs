using ZvitInterface.Mail;

namespace ZvitShared.Mechanics
{
    public partial class Mailer
    {
        /// <summary>One document sent to the tax office: its card, file name, signed data and the kind of receipt it asks.</summary>
        public class SendToPdrParam
        {
            public long Id { get; set; }

            public string FileName { get; set; }

            public byte[] Data { get; set; }

            public MailHeader.KvtDocType DocType { get; set; }
        }
    }
}
