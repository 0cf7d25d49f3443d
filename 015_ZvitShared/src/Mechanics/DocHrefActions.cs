/*
 * Holds the list of actions for a document's route and converts it to and from an XML stream with
 * an ACTIONS root. PrepareDocToPublish writes it into a MemoryStream to make the ACTIONS item's
 * body.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ZvitShared.Mechanics
{
    /// <summary>The actions of a document's route, read from and written to the ACTIONS item of its container.</summary>
    public class DocHrefActions
    {
        public DocHrefActions(List<DocHrefAction> actions)
        {
            // A null list becomes an empty one. A given list is kept by reference, so the caller
            // and this object share it.
            Actions = actions ?? new List<DocHrefAction>();
        }

        public List<DocHrefAction> Actions { get; private set; }

        public void FromStream(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            document.Load(stream);
            // Replaces the list rather than clearing it, so a list taken before the read is left
            // as it was. Only the root's direct ACTION children are read; the root's name is not
            // checked.
            Actions = new List<DocHrefAction>();
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element != null && element.Name == "ACTION")
                    Actions.Add(DocHrefAction.FromXml(element));
            }
        }

        public void ToStream(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("ACTIONS");
            document.AppendChild(root);
            foreach (DocHrefAction action in Actions)
                root.AppendChild(action.ToXml(document));
            document.Save(stream);
        }
    }
}
