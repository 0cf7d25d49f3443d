using System;
using System.Collections.Generic;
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
        public class SendBlockRecipient : IComparable<SendBlockRecipient>, ISendRecipient
        {
            public SendBlockRecipient()
            {
            }

            /// <summary>The block under its file name, for the recipient of that EDRPOU (none: the address names it).</summary>
            public SendBlockRecipient(string fileName, byte[] block, string edrpou)
            {
                FileName = fileName;
                Block = block;
                EDRPOU = edrpou;
            }

            /// <summary>
            /// The block under its file name for the recipient of that EDRPOU, sent as a message of the given file name
            /// and message code (2: an answer to a primary document; -1: the document passed forward along its route).
            /// </summary>
            public SendBlockRecipient(string fileName, byte[] block, string edrpou, string msgFileName, int msgCode)
                : this(fileName, block, edrpou)
            {
                MsgFileName = msgFileName;
                MsgCode = msgCode;
            }

            /// <summary>As the form above, for the recipient of the address book's row (its code) instead of an EDRPOU.</summary>
            public SendBlockRecipient(string fileName, byte[] block, long addrBookId, string msgFileName, int msgCode)
                : this(fileName, block, (string)null, msgFileName, msgCode)
            {
                AddrBookId = addrBookId;
            }

            /// <summary>The file name the block goes out under in the message.</summary>
            public string MsgFileName { get; set; }

            /// <summary>The code of the message the block goes in (see the constructor).</summary>
            public int MsgCode { get; set; }

            /// <summary>The document's code on the portal, for the link to it.</summary>
            public string PortalCode { get; set; }

            /// <summary>The signing record (DOCSIGN row) the block was made from.</summary>
            public long OptDocSignId { get; set; }

            public long CardCode { get; set; }

            public string FileName { get; set; }

            public string EDRPOU { get; set; }

            public string Dept { get; set; }

            public byte[] Block { get; set; }

            public ContinuationProps ContinuationProps { get; set; }

            /// <summary>The address book row the recipient was picked from, when the caller picked one.</summary>
            public long? AddrBookId { get; set; }

            /// <summary>The sides of a many-sided document, each sent the block in turn.</summary>
            public SendBlockRecipientList Sides { get; set; } = new SendBlockRecipientList();

            /// <summary>The file name of the answer the block is (empty for a document of its own).</summary>
            public string AnswerID { get; set; }

            public string KvtNum { get; set; }

            /// <summary>The send status the header tells; short.MaxValue: the card's stored status.</summary>
            public DocSendStt SendStt { get; set; } = (DocSendStt)short.MaxValue;

            public string GovFileName { get; set; }

            public string OrigPartnerFileName { get; set; }

            public long DocVer { get; set; } = -1L;

            public int? RouteStage { get; set; }

            public int PartnerCheckResult { get; set; } = -1;

            /// <summary>Sends the document through the tax service's server (its certificate) instead of the address.</summary>
            public bool UsePostamt { get; set; }

            /// <summary>Sends only a link to the document, not the document.</summary>
            public bool OnlyHref { get; set; }

            /// <summary>False where the recipient takes its mail unencrypted.</summary>
            public bool CryptEMail { get; set; } = true;

            public string CharCode { get; set; }

            public string GUID { get; set; }

            public string OWNEREDRPOU { get; set; }

            public short SDoc { get; set; }

            public bool SendMessageAgain { get; set; }

            public string SpecOpFilename { get; set; }

            public string DocName { get; set; }

            public string DocNum { get; set; }

            public DateTime? DocDate { get; set; }

            public bool Multisided { get; set; }

            public int CurrentPosition { get; set; } = -1;

            public bool ExpressNotif { get; set; }

            public string ContactEmail { get; set; }

            /// <summary>The contacts a link to the document goes to.</summary>
            public List<SpecOpWebDocContact> DocSendContacts { get; set; } = new List<SpecOpWebDocContact>();

            /// <summary>The link to the document, once the sending made one.</summary>
            public string DocUrl { get; set; }

            /// <summary>The way the message went, as the sending tells it.</summary>
            public ExchangeMsgWay MsgWay { get; set; }

            public string ErrorMessage { get; set; }

            public string WarnMessage { get; set; }

            public int CompareTo(SendBlockRecipient other)
            {
                int result = String.CompareOrdinal(EDRPOU, other.EDRPOU);
                return result != 0 ? result : String.CompareOrdinal(Dept, other.Dept);
            }
        }
    }
}
