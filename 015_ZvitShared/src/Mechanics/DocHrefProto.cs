using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace ZvitShared.Mechanics
{
    /// <summary>
    /// The protocol of a document's route that travels with it (the PROTO item of its container): a RECORD element
    /// for each event, with its date, the side and the text.
    /// </summary>
    public class DocHrefProto
    {
        /// <summary>One event of the route.</summary>
        public class Record
        {
            public DateTime Date { get; set; }

            public string Edrpou { get; set; }

            public string Dept { get; set; }

            public string Text { get; set; }
        }

        public List<Record> Records { get; } = new List<Record>();

        public void FromStream(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            document.Load(stream);
            Records.Clear();
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element == null || element.Name != "RECORD")
                    continue;
                Records.Add(new Record
                {
                    Date = DateTime.ParseExact(element.GetAttribute("DATE"), "yyyyMMddHHmmss", CultureInfo.InvariantCulture),
                    Edrpou = element.GetAttribute("EDRPOU"),
                    Dept = element.GetAttribute("DEPT"),
                    Text = element.InnerText
                });
            }
        }
    }
}
