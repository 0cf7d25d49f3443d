using System;
using System.Collections.Generic;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// The server temporary files of one import from the Vega files: the act, its details, the bill and the
	/// invoices (Guid.Empty for a part not chosen), with the names of the files they were read from.
	/// </summary>
	[Serializable]
	public class ZVegaImportGuid
	{
		public Guid ActGuid;
		public Guid DetailsGuid;
		public Guid BillGuid;
		public List<Guid> InvoiceGuids;
		public List<string> TmpFileNames;
	}
}
