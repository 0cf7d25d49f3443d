/*
 * Serializes one route action to and from an ACTION element. FromXml reads TYPE, builds the
 * matching subclass and lets its ReadXml override fill the fields; ToXml writes TYPE and then
 * calls WriteXml. Each subclass chains to the base, so the common attributes are always handled
 * first.
 */
using System;
using System.Globalization;
using System.Xml;

namespace ZvitShared.Mechanics
{
    /// <summary>
    /// One action of a document's route that travels with the document (in the ACTIONS item of its container):
    /// which side does it, and whether and when it was done. Written as an ACTION element whose attributes are
    /// the fields.
    /// </summary>
    public class DocHrefAction
    {
        /// <summary>
        /// Reading and writing share this format so that they round-trip. It keeps whole seconds,
        /// so any fraction of a second is lost.
        /// </summary>
        private const string DateFormat = "yyyyMMddHHmmss";

        public DocHrefAction(DocHrefActionType action)
        {
            Action = action;
        }

        public DocHrefActionType Action { get; private set; }

        public bool Done { get; set; }

        public DateTime? DoneDate { get; set; }

        public string Edrpou { get; set; }

        public string Dept { get; set; }

        public string FirmName { get; set; }

        /// <summary>The place of the action in the order of signing.</summary>
        public int SignNum { get; set; }

        /// <summary>The action read from its element, of the class its type names.</summary>
        public static DocHrefAction FromXml(XmlElement element)
        {
            // GetAttribute returns an empty string for a missing TYPE, and Enum.Parse throws on
            // that or on any unknown name.
            DocHrefActionType type = (DocHrefActionType)Enum.Parse(typeof(DocHrefActionType), element.GetAttribute("TYPE"));
            DocHrefAction action;
            switch (type)
            {
                case DocHrefActionType.Reply:
                    action = new DocHrefActionReply();
                    break;
                case DocHrefActionType.Sign:
                    action = new DocHrefActionSign();
                    break;
                case DocHrefActionType.Approve:
                    action = new DocHrefActionApprove();
                    break;
                // AllowSigningForSigner and AllowSigningForNextSigner reach this case and keep
                // their own type on the matrix action.
                default:
                    action = new DocHrefActionSignDrfoMatrix(type);
                    break;
            }
            action.ReadXml(element);
            return action;
        }

        public XmlElement ToXml(XmlDocument document)
        {
            XmlElement element = document.CreateElement("ACTION");
            element.SetAttribute("TYPE", Action.ToString());
            WriteXml(element);
            return element;
        }

        protected virtual void ReadXml(XmlElement element)
        {
            // Only "1" counts as done. A missing DONEDATE gives null, a malformed one throws, and
            // a missing SIGNNUM gives 0.
            Done = element.GetAttribute("DONE") == "1";
            string date = element.GetAttribute("DONEDATE");
            DoneDate = date.Length == 0 ? (DateTime?)null : DateTime.ParseExact(date, DateFormat, CultureInfo.InvariantCulture);
            Edrpou = element.GetAttribute("EDRPOU");
            Dept = element.GetAttribute("DEPT");
            FirmName = element.GetAttribute("FIRMNAME");
            string signNum = element.GetAttribute("SIGNNUM");
            SignNum = signNum.Length == 0 ? 0 : Int32.Parse(signNum, CultureInfo.InvariantCulture);
        }

        protected virtual void WriteXml(XmlElement element)
        {
            element.SetAttribute("DONE", Done ? "1" : "0");
            if (DoneDate.HasValue)
                element.SetAttribute("DONEDATE", DoneDate.Value.ToString(DateFormat, CultureInfo.InvariantCulture));
            // Null strings are written as empty attributes, so they read back as empty strings,
            // not null.
            element.SetAttribute("EDRPOU", Edrpou ?? String.Empty);
            element.SetAttribute("DEPT", Dept ?? String.Empty);
            element.SetAttribute("FIRMNAME", FirmName ?? String.Empty);
            element.SetAttribute("SIGNNUM", SignNum.ToString(CultureInfo.InvariantCulture));
        }

        public override string ToString()
        {
            // Trim drops the spaces that empty fields leave behind: Reply with no EDRPOU or
            // department gives "Reply  ", which trims to "Reply".
            return String.Format("{0} {1} {2}{3}", Action, Edrpou, Dept, Done ? " (done)" : String.Empty).Trim();
        }
    }
}
