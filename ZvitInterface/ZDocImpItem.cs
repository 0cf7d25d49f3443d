using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ZvitInterface
{
	[Serializable]
	public class ZDocImpItem
	{
		/// <summary>The names of the elements and attributes of the document's receipt in the portable XML (UniXML).</summary>
		public const string UNIXML_SENDSTT = "SENDSTT";
		public const string UNIXML_FILENAME = "FILENAME";
		public const string UNIXML_SIGNFILE = "SIGNFILE";
		public const string UNIXML_ISPDF = "ISPDF";
		public const string UNIXML_CADES = "CADES";
		public const string UNIXML_VALUE = "VALUE";

		/// <summary>The blocks one after the other (a message's header, then its body); a missing block counts as empty.</summary>
		public static byte[] ConcatenateBlocks(params byte[][] blocks)
		{
			System.IO.MemoryStream result = new System.IO.MemoryStream();
			foreach (byte[] block in blocks)
			{
				if (block != null)
					result.Write(block, 0, block.Length);
			}
			return result.ToArray();
		}

		public System.Collections.Generic.List<long> CreatedOperations;
		public string Dog_Num;
		public System.Collections.Specialized.StringCollection ErrorList;
		public string DocId;
		public bool HasError;
		public bool PacketSaved;
		public ZvitInterface.ZDocNaklImpInfo pNaklImpInfo;
		public System.Collections.Generic.List<string> WarningList;
		public bool WithKvt;
		public ZvitInterface.DocMoveType pDocMoveType;
		public long pExistingCardCode;
		public bool pImpFileArchivedDuplicate;
		public ZvitInterface.DocImpCancelled pImpFilesCancelled;
		public long pImpFilesCardCode;
		public System.DateTime pImpFilesCreateDate;
		public string pImpFilesDocName;
		public string pImpFilesFileName;
		public string pImpFilesFormCharCode;
		public decimal pImpFilesIdForm;
		public int pImpFilesIsError;
		public bool pImpFilesIsErrorAccessDenied;
		public decimal pImpFilesOrgCode;
		public string pImpFilesOrgEDRPOU;
		public System.DateTime pImpFilesPerDate;
		public int pImpFilesPerType;
		public int pImpFlags;
		public int pImpFormType;
		public long pImpHNY;
		public string pImpProtocol;
		public long pImpRepOrigDpaCD;
		public string pImpFilesClassifName;
		/// <summary>The upper-cased names of the files that the imported document names as its linked documents.</summary>
		public List<string> LinkedFileNames = new List<string>();
		/// <summary>The contract (date, number, name) that an imported primary document names; DocManager links the card by it.</summary>
		public DateTime? Dog_Date;
		public string Dog_Name;

		/// <summary>The code letters (second character after '@') of the bank-to-tax-service files; DocManager maps them to report codes.</summary>
		private const string NBU2GNAU_CODE_LETTERS = "FPKRDHM";

		/// <summary>A bank-to-tax-service (NBU to GNAU) file in its text form: '@', a code letter, any extension but XML.</summary>
		public static bool IsNBU2GNAUFileName(string fileName)
		{
			return IsNBU2GNAUName(fileName) && !IsXmlExtension(fileName);
		}

		/// <summary>A bank-to-tax-service (NBU to GNAU) file in its XML form: '@', a code letter, extension XML.</summary>
		public static bool IsNBU2GNAUXmlFileName(string fileName)
		{
			return IsNBU2GNAUName(fileName) && IsXmlExtension(fileName);
		}

		private static bool IsNBU2GNAUName(string fileName)
		{
			string name = Path.GetFileName(fileName ?? string.Empty);
			return name.Length > 2 && name[0] == '@' && NBU2GNAU_CODE_LETTERS.IndexOf(char.ToUpperInvariant(name[1])) >= 0;
		}

		private static bool IsXmlExtension(string fileName)
		{
			return string.Equals(Path.GetExtension(fileName), ".XML", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>No file name of the migration service's (DMSU) documents is named in the tree: none is taken for one.</summary>
		public static bool IsDMSUFileName(string fileName)
		{
			return false;
		}

		public static bool IsDMSUXmlFileName(string fileName)
		{
			return false;
		}

		/// <summary>The TNT, LifeCell and INV-01 XML formats are named nowhere in the tree: no stream is taken for one.</summary>
		public static bool CheckIsTNTDoc(Stream stream)
		{
			return false;
		}

		public static bool CheckIsLifeCellDoc(Stream stream)
		{
			return false;
		}

		public static bool CheckIsINV_01Doc(Stream stream)
		{
			return false;
		}

		/// <summary>The primary-document XML that IRTFs.ImportRtfDocument reads is named nowhere in the tree: no buffer is taken for one.</summary>
		public static bool CheckRtfXMLFormat(byte[] buffer)
		{
			return false;
		}

		public static bool CheckIsRTFFormatStream(Stream stream)
		{
			return false;
		}

		/// <summary>The portable XML (UniXML): root ZVIT with ORG blocks (FIELDS, CARD), as CorpMailFilter reads it.</summary>
		public static bool CheckUniXMLFormat(byte[] buffer)
		{
			if (buffer == null || buffer.Length == 0)
				return false;
			using (MemoryStream ms = new MemoryStream(buffer))
				return RootName(ms) == "ZVIT";
		}

		public static bool CheckIsStreamUniXML(Stream stream)
		{
			return RootName(stream) == "ZVIT";
		}

		/// <summary>
		/// A primary document as the template's XSD describes it (RTFXSDSchemaGenerator): the root named after the
		/// template's code, the fields as its child elements; the firm's code is its FIRM_EDRPOU field.
		/// </summary>
		public static bool CheckIsStreamRTFXMLViaXSD(Stream stream)
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			PrepareRTFXSDList(values);
			try
			{
				PreloadmRTFXMLViaXSDValuesFromStream(values, stream);
			}
			catch (XmlException)
			{
				return false;
			}
			return values["CHARCODE"] != null && values["CHARCODE"] != "ZVIT" && values["CHARCODE"] != "DECLAR" && values["FIRM_EDRPOU"] != null;
		}

		/// <summary>The header values read from a primary document by its XSD: the form's code and the firm's code.</summary>
		public static void PrepareRTFXSDList(Dictionary<string, string> values)
		{
			values["CHARCODE"] = null;
			values["FIRM_EDRPOU"] = null;
		}

		public static void PreloadmRTFXMLViaXSDValuesFromStream(Dictionary<string, string> values, Stream stream)
		{
			XmlDocument doc = LoadDocument(stream);
			if (doc == null || doc.DocumentElement == null)
				return;
			values["CHARCODE"] = doc.DocumentElement.Name;
			XmlNode firm = doc.DocumentElement.SelectSingleNode("FIRM_EDRPOU");
			if (firm != null)
				values["FIRM_EDRPOU"] = firm.InnerText;
		}

		/// <summary>
		/// Reads the header of a tax declaration (DECLAR/DECLARHEAD) into the keys the caller prepared (C_DOC,
		/// C_DOC_SUB, C_DOC_VER, PERIOD_*, TIN, DEPT); a key whose tag is missing stays null. perDate/perType tell
		/// whether the period's month and year, and its type, were found; docNames gets the form code of each
		/// declaration of the file.
		/// </summary>
		public static void PreloadXMLValuesFromStream(Dictionary<string, string> values, Stream stream, ref bool perDate, ref bool perType, ref List<string> docNames)
		{
			PreloadDeclar(values, LoadDocument(stream), ref perDate, ref perType, ref docNames);
		}

		public static void PreloadXMlDataList(Dictionary<string, string> values, byte[] buffer, ref bool perDate, ref bool perType, ref List<string> docNames)
		{
			PreloadDeclar(values, LoadDocument(buffer), ref perDate, ref perType, ref docNames);
		}

		/// <summary>A packet (PCK) is read as a declaration when it holds one; otherwise its keys stay null.</summary>
		public static void PreloadPCK(Dictionary<string, string> values, byte[] buffer)
		{
			bool perDate = false, perType = false;
			List<string> docNames = null;
			XmlDocument doc;
			try
			{
				doc = LoadDocument(buffer);
			}
			catch (XmlException)
			{
				return;
			}
			PreloadDeclar(values, doc, ref perDate, ref perType, ref docNames);
		}

		/// <summary>
		/// Reads the UniXML header into the keys the caller prepared: the firm's FIELDS (EDRPOU, DEPT, KEY,
		/// FORCORPRCV), the first card's FIELDS (PERTYPE, PERDATE, CHARCODE, DOCNAME), its CARDWITHKVT attribute and
		/// the transport's VERSION.
		/// </summary>
		public static void PreloadUNIXmlValuesFromStream(Dictionary<string, string> values, Stream stream, ref bool perDate, ref bool perType)
		{
			PreloadUni(values, LoadDocument(stream), ref perDate, ref perType);
		}

		public static void PreloadUNIXMlDataList(Dictionary<string, string> values, byte[] buffer, ref bool perDate, ref bool perType)
		{
			PreloadUni(values, LoadDocument(buffer), ref perDate, ref perType);
		}

		/// <summary>The firm's key (RNN, the FIELDS/KEY of the first ORG) that a UniXML report carries; null when none.</summary>
		public static string PreloadUNIXMLRnn(Stream stream)
		{
			return UniRnn(LoadDocument(stream));
		}

		public static void PreloadUNIXMlRnn(byte[] buffer, ref string rnn)
		{
			XmlDocument doc = LoadDocument(buffer);
			if (doc != null && doc.DocumentElement != null && doc.DocumentElement.Name == "ZVIT")
				rnn = UniRnn(doc);
		}

		private static string UniRnn(XmlDocument doc)
		{
			XmlNode key = doc == null ? null : doc.SelectSingleNode("/ZVIT/ORG/FIELDS/KEY");
			return key == null ? null : key.InnerText;
		}

		private static void PreloadUni(Dictionary<string, string> values, XmlDocument doc, ref bool perDate, ref bool perType)
		{
			if (doc == null)
				return;
			XmlNode org = doc.SelectSingleNode("/ZVIT/ORG");
			if (org == null)
				return;
			XmlNode card = org.SelectSingleNode("CARD");
			foreach (string key in new List<string>(values.Keys))
			{
				XmlNode node;
				if (key == "VERSION")
					node = doc.SelectSingleNode("/ZVIT/TRANSPORT/VERSION");
				else if (key == "CARDWITHKVT")
					node = card == null ? null : card.Attributes["CARDWITHKVT"];
				else
					node = org.SelectSingleNode("FIELDS/" + key) ?? (card == null ? null : card.SelectSingleNode("FIELDS/" + key));
				if (node != null)
					values[key] = node is XmlAttribute ? node.Value : node.InnerText;
			}
			perDate = values.ContainsKey("PERDATE") && values["PERDATE"] != null;
			perType = values.ContainsKey("PERTYPE") && values["PERTYPE"] != null;
		}

		private static void PreloadDeclar(Dictionary<string, string> values, XmlDocument doc, ref bool perDate, ref bool perType, ref List<string> docNames)
		{
			if (doc == null)
				return;
			XmlNodeList heads = doc.SelectNodes("//DECLAR/DECLARHEAD");
			if (heads.Count == 0)
				return;
			foreach (string key in new List<string>(values.Keys))
			{
				XmlNode node = heads[0].SelectSingleNode(key);
				if (node != null)
					values[key] = node.InnerText;
			}
			perDate = heads[0].SelectSingleNode("PERIOD_MONTH") != null && heads[0].SelectSingleNode("PERIOD_YEAR") != null;
			perType = heads[0].SelectSingleNode("PERIOD_TYPE") != null;
			docNames = new List<string>();
			foreach (XmlNode head in heads)
			{
				string version = head.SelectSingleNode("C_DOC_VER") == null ? string.Empty : head.SelectSingleNode("C_DOC_VER").InnerText;
				docNames.Add((head.SelectSingleNode("C_DOC") == null ? string.Empty : head.SelectSingleNode("C_DOC").InnerText) +
					(head.SelectSingleNode("C_DOC_SUB") == null ? string.Empty : head.SelectSingleNode("C_DOC_SUB").InnerText) + version.PadLeft(2, '0'));
			}
		}

		/// <summary>The root element's name of the XML in the stream, or null when it is not XML; the stream is rewound.</summary>
		private static string RootName(Stream stream)
		{
			if (stream == null)
				return null;
			long position = stream.Position;
			try
			{
				using (XmlReader reader = XmlReader.Create(stream, new XmlReaderSettings { XmlResolver = null, DtdProcessing = DtdProcessing.Ignore, CloseInput = false }))
				{
					reader.MoveToContent();
					return reader.NodeType == XmlNodeType.Element ? reader.Name : null;
				}
			}
			catch (XmlException)
			{
				return null;
			}
			finally
			{
				stream.Position = position;
			}
		}

		private static XmlDocument LoadDocument(Stream stream)
		{
			if (stream == null)
				return null;
			long position = stream.Position;
			try
			{
				XmlDocument doc = new XmlDocument { XmlResolver = null };
				doc.Load(stream);
				return doc;
			}
			finally
			{
				stream.Position = position;
			}
		}

		private static XmlDocument LoadDocument(byte[] buffer)
		{
			if (buffer == null || buffer.Length == 0)
				return null;
			using (MemoryStream ms = new MemoryStream(buffer))
				return LoadDocument(ms);
		}
	}
}
