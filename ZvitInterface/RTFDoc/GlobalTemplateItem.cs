using System;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// A template as it goes to the server of global templates (IRTFTmpl.PublishGlobalTemplate): its GUID, code, owner,
	/// document kind, access, name, date and its bodies (RTF text, XML schema, PDF); the designer and the templates' list
	/// fill it so.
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
		public int Access { get; set; }
		public string Name { get; set; }
		public DateTime ModDate { get; set; }
		public byte[] RtfBlob { get; set; }
		public byte[] XsdBlob { get; set; }
		public byte[] PdfBlob { get; set; }
	}
}
