using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// The files a reference book was exported to, with the protocol of the export (null when it has nothing
	/// to say).
	/// </summary>
	[Serializable]
	public class ZSprExportResult
	{
		public List<ZSprExportItem> ExportItems { get; set; } = new List<ZSprExportItem>();

		public string Protocol { get; set; }
	}
}
