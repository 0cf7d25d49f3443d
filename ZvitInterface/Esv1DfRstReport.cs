using System;

namespace ZvitInterface
{
	/// <summary>A row of the register of the joint report (ЄСВ and 1ДФ): a report, as the register's grid binds it.</summary>
	[Serializable]
	public class Esv1DfRstReport
	{
		public long? CardCode { get; set; }
		public string CharCode { get; set; }
		public ZvitInterface.ConsolidateStatus? Consoled { get; set; }
		public int FormCode { get; set; }
		public bool IsVirtual { get; set; }
		public System.DateTime? PerDate { get; set; }
		public ZvitInterface.EPeriodType PerType { get; set; }
		public ZvitInterface.DocFlags? RepType { get; set; }
		public ZvitInterface.DocSendStt? SendStt { get; set; }
		/// <summary>The send state's name as the register shows it.</summary>
		public string SendSttName { get; set; }
		public int? Status { get; set; }
		/// <summary>When the report was last changed (the register's ModDate column).</summary>
		public System.DateTime? ModDate { get; set; }
		/// <summary>The report's notes (the register's Notes column).</summary>
		public string Notes { get; set; }
	}
}
