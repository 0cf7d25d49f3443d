using System;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// A template published to the central service for every firm (IRTFTmpl.PublishGlobalTemplate): its GUID, code,
	/// owner's EDRPOU, document kind, access, name, date of change and bodies (the RTF, its XML schema, its PDF).
	/// </summary>
	[Serializable]
	public class GlobalTemplateItem
	{
		public GlobalTemplateItem(string guid)
		{
			Guid = guid;
		}

		public string Guid { get; private set; }
		public string Charcode { get; set; }
		public string EDRPOU { get; set; }
		public int Doctype { get; set; }
		/// <summary>A GlobalTemplateAccessEnum value (the template's GB_ACCESS).</summary>
		public int Access { get; set; }
		public string Name { get; set; }
		public DateTime ModDate { get; set; }
		public byte[] RtfBlob { get; set; }
		public byte[] XsdBlob { get; set; }
		public byte[] PdfBlob { get; set; }
	}
}
