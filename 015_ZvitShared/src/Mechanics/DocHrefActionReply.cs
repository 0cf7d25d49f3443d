/*
 * Stores the signatures a reply must carry as ACTION child elements nested inside its own element,
 * under the common attributes.
 */
using System.Collections.Generic;
using System.Xml;

namespace ZvitShared.Mechanics
{
    /// <summary>The answer of one side to the document, with the signatures it is to carry.</summary>
    public class DocHrefActionReply : DocHrefAction
    {
        private readonly List<DocHrefActionSign> _Signers = new List<DocHrefActionSign>();

        public DocHrefActionReply()
            : base(DocHrefActionType.Reply)
        {
        }

        public IList<DocHrefActionSign> Signers
        {
            // A read-only view, so signers can be added only through AddSigner, which numbers
            // them.
            get { return _Signers.AsReadOnly(); }
        }

        public void AddSigner(DocHrefActionSign signer)
        {
            // The first signer gets 1, the second 2, and so on, whatever SignNum it had before.
            signer.SignNum = _Signers.Count + 1;
            _Signers.Add(signer);
        }

        protected override void ReadXml(XmlElement element)
        {
            base.ReadXml(element);
            // Clearing first lets a repeated read replace the signers rather than append to them.
            // SignNum comes from each child's attribute and is not renumbered here.
            _Signers.Clear();
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                // Each child ACTION must have TYPE Sign, or the cast throws.
                if (child != null && child.Name == "ACTION")
                    _Signers.Add((DocHrefActionSign)FromXml(child));
            }
        }

        protected override void WriteXml(XmlElement element)
        {
            base.WriteXml(element);
            foreach (DocHrefActionSign signer in _Signers)
                element.AppendChild(signer.ToXml(element.OwnerDocument));
        }
    }
}
