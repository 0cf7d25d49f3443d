/*
 * Adds the signer's DocSignState to a matrix action of type Sign, as its own property beside the
 * base's.
 */
using System;
using System.Xml;
using ZvitInterface;

namespace ZvitShared.Mechanics
{
    /// <summary>The signing of the document by one signer in his role.</summary>
    public class DocHrefActionSign : DocHrefActionSignDrfoMatrix
    {
        public DocHrefActionSign()
            : base(DocHrefActionType.Sign)
        {
        }

        public DocSignState SignState { get; set; }

        protected override void ReadXml(XmlElement element)
        {
            base.ReadXml(element);
            // Enum.Parse accepts the name or a number. An empty or unknown value throws.
            SignState = (DocSignState)Enum.Parse(typeof(DocSignState), element.GetAttribute("SIGNSTATE"));
        }

        protected override void WriteXml(XmlElement element)
        {
            base.WriteXml(element);
            // Runs after the base, so this writes SIGNSTATE as the enum's name, replacing the
            // number the base wrote.
            element.SetAttribute("SIGNSTATE", SignState.ToString());
        }
    }
}
