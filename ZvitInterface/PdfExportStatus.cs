using System;

namespace ZvitInterface
{
	/// <summary>
	/// Where the export of documents to PDF stands: the client keeps it, the export sets it and tells the user of a failure.
	/// </summary>
	public enum PdfExportStatus
	{
		None,
		Exporting,
		Error,
		ManualAccessError
	}
}
