/*
 * Declares an int enum of seven members, valued 0 to 6; TwoFiles is default.
 */
using System;

namespace ZvitInterface
{
	public enum PdfExportState
	{
		TwoFiles,
		OneFile,
		InProgress,
		ResolutionSetExportReq,
		WaitForExport,
		NotExported,
		NeedExport,
	}
}
