using System.Text;
using System.Xml;

namespace ZvitInterface.MessageParsingData
{
	/// <summary>
	/// A state body's XML receipt (of the banks' and state registers' exchange, order 426) as text for the journal's
	/// tabs: each element holding a value, one a line as "name: value", in the document's order (thin evidence: no
	/// file shows the receipt's layout, so no field is named).
	/// </summary>
	public class MFU426KvtParser
	{
		private readonly StringBuilder _Text = new StringBuilder();

		public static MFU426KvtParser Parse(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			MFU426KvtParser parser = new MFU426KvtParser();
			parser.Add(doc.DocumentElement);
			return parser;
		}

		private void Add(XmlElement element)
		{
			bool hasChildElements = false;
			foreach (XmlNode child in element.ChildNodes)
			{
				XmlElement childElement = child as XmlElement;
				if (childElement != null)
				{
					hasChildElements = true;
					Add(childElement);
				}
			}
			if (!hasChildElements && element.InnerText.Trim().Length > 0)
				_Text.Append(element.Name).Append(": ").Append(element.InnerText.Trim()).Append("\r\n");
		}

		public override string ToString()
		{
			return _Text.ToString();
		}
	}
}
