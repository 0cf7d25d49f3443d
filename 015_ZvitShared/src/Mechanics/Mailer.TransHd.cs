using ZvitShared.EDI;

namespace ZvitShared.Mechanics
{
    public partial class Mailer
    {
        /// <summary>
        /// The document flow server's transport header of a message of the firm (its EDRPOU and department) of the
        /// given kind (1 a document, 3 an answer); the caller fills the file and the document's marks.
        /// </summary>
        public static TTransHd GetDefaultTransHd(string edrpou, string dept, int type)
        {
            return new TTransHd { EDRPOU = edrpou, DEPT = dept ?? string.Empty, TYPE = type };
        }
    }
}
