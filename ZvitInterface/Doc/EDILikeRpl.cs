/*
 * Keeps one reply as public fields and turns it into and back from an XML document whose root is
 * EDILIKERPL, with one child element per field. ToArray writes windows-1251 bytes and leaves out
 * null fields; Load reads them back. A round trip therefore keeps every non-null value, with
 * CreateDate written as yyyyMMddHHmmss and DateTime.MinValue standing for "no date".
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace ZvitInterface.Doc
{
	[Serializable]
	public class EDILikeRpl
	{
		public System.DateTime CreateDate;
		public string Num;
		public string OutId;
		public string RplMessage;
		public string Charcode;
		public string ReceiverDocId;
		public string Status;
		public string FileName;

		private const string RootName = "EDILIKERPL";
		private const string DateFormat = "yyyyMMddHHmmss";

		/// <summary>The answer as its XML (windows-1251): an element for each field under EDILIKERPL.</summary>
		public byte[] ToArray()
		{
			XmlDocument document = new XmlDocument();
			document.AppendChild(document.CreateXmlDeclaration("1.0", "windows-1251", null));
			XmlElement root = document.CreateElement(RootName);
			document.AppendChild(root);
			// DateTime.MinValue counts as unset and writes no element; Load turns a missing
			// CREATEDATE back into MinValue.
			Add(root, "CREATEDATE", CreateDate == DateTime.MinValue ? null : CreateDate.ToString(DateFormat, CultureInfo.InvariantCulture));
			Add(root, "NUM", Num);
			Add(root, "OUTID", OutId);
			Add(root, "RPLMESSAGE", RplMessage);
			Add(root, "CHARCODE", Charcode);
			Add(root, "RECEIVERDOCID", ReceiverDocId);
			Add(root, "STATUS", Status);
			Add(root, "FILENAME", FileName);
			using (MemoryStream stream = new MemoryStream())
			{
				// The writer has to be disposed before stream.ToArray so that its buffered output
				// reaches the stream.
				using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = Encoding.GetEncoding(1251) }))
					document.Save(writer);
				return stream.ToArray();
			}
		}

		/// <summary>Reads the answer from its XML; false where the data is no such answer.</summary>
		public bool Load(byte[] data)
		{
			// Null or empty input returns false and leaves every field unchanged.
			if (data == null || data.Length == 0)
				return false;
			XmlDocument document = new XmlDocument();
			try
			{
				using (MemoryStream stream = new MemoryStream(data))
					document.Load(stream);
			}
			catch (XmlException)
			{
				// Only malformed XML is caught here, and the fields are still untouched at this
				// point.
				return false;
			}
			XmlElement root = document.DocumentElement;
			if (root == null || root.Name != RootName)
				return false;
			string date = Get(root, "CREATEDATE");
			// ParseExact throws on any CREATEDATE that is not in the 14-digit form; because this
			// is the first assignment, no field has changed when it throws.
			CreateDate = date == null ? DateTime.MinValue : DateTime.ParseExact(date, DateFormat, CultureInfo.InvariantCulture);
			Num = Get(root, "NUM");
			OutId = Get(root, "OUTID");
			RplMessage = Get(root, "RPLMESSAGE");
			Charcode = Get(root, "CHARCODE");
			ReceiverDocId = Get(root, "RECEIVERDOCID");
			// A missing STATUS becomes an empty string, unlike the other text fields, which stay
			// null.
			Status = Get(root, "STATUS") ?? String.Empty;
			FileName = Get(root, "FILENAME");
			return true;
		}

		private static void Add(XmlElement root, string name, string value)
		{
			// A null value writes no element, while an empty string writes an empty element that
			// Load reads back as empty.
			if (value == null)
				return;
			XmlElement element = root.OwnerDocument.CreateElement(name);
			element.InnerText = value;
			root.AppendChild(element);
		}

		private static string Get(XmlElement root, string name)
		{
			// A bare name selects only direct children, and only the first of any duplicates
			// counts.
			XmlNode node = root.SelectSingleNode(name);
			return node == null ? null : node.InnerText;
		}
	}
}
