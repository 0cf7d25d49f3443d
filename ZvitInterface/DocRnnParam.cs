using System;

namespace ZvitInterface
{
	/// <summary>
	/// The register (of tax invoices) a document is bound to: its period and kind.
	/// </summary>
	[Serializable]
	public class DocRnnParam
	{
		public DateTime PerDate { get; set; }

		public EPeriodType PerType { get; set; }

		public NaklGalsaRixType RstType { get; set; }
	}
}
