/*
 * Adds one person's approval flag and comments on top of the signer-matrix attributes, so DRFO,
 * e-mail and sign state go along with it.
 */
using System;
using System.Xml;

namespace ZvitShared.Mechanics
{
    /// <summary>The approval (or refusal) of the document by one person, with his comments.</summary>
    public class DocHrefActionApprove : DocHrefActionSignDrfoMatrix
    {
        public DocHrefActionApprove()
            : base(DocHrefActionType.Approve)
        {
        }

        public bool Approve { get; set; }

        public string Comments { get; set; }

        protected override void ReadXml(XmlElement element)
        {
            base.ReadXml(element);
            // Only "1" means approved. A missing COMMENTS attribute gives null, which is kept
            // apart from an empty comment; since null is never written, it round-trips.
            Approve = element.GetAttribute("APPROVE") == "1";
            Comments = element.HasAttribute("COMMENTS") ? element.GetAttribute("COMMENTS") : null;
        }

        protected override void WriteXml(XmlElement element)
        {
            base.WriteXml(element);
            element.SetAttribute("APPROVE", Approve ? "1" : "0");
            if (Comments != null)
                element.SetAttribute("COMMENTS", Comments);
        }
    }
}
