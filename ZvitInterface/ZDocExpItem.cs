using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZDocExpItem
	{
		public byte[] FileBody;
		public long CardCode;
		public string FileName;
		public ZvitInterface.ZFormPart xmlPart;
		/// <summary>How the document was exported.</summary>
		public ZDocExportKind ExportKind;
		/// <summary>The server's stream of a large export, read by the client instead of FileBody.</summary>
		public XMLServerExportStreams ServerStream;
		/// <summary>The differences of the XML from its schema, when it was checked.</summary>
		public ExportZDocXMLValidationException ValidationException;
	}
}
