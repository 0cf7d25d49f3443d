using System;

namespace ZvitInterface
{
	public static class DocExportXMLErrorCode
	{
		/// <summary>The code 10 of ExportZDocXMlException that the export's callers pass on instead of showing it.</summary>
		public const int EXPORTMOREPROC = 10;
	}
}
