using System;

namespace ZvitInterface
{
	/// <summary>
	/// A file of the export of tax invoices to SAP as the server leaves it in its temporary store: the form's char code,
	/// the file's extension (the table's, then the memo's) and the stored stream's id, which the client reads and deletes.
	/// </summary>
	[Serializable]
	public class ExpSAPFileInfo
	{
		public string Charcode;
		public string ExtensionFile;
		public Guid FileStreamGuid;
	}
}
