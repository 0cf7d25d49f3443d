using System;

namespace ZvitShared.AutomaticProcessing.Settings
{
	/// <summary>
	/// Settings of the automatic comparison with the register of tax invoices: which queries are
	/// built (for past days, by the list of earlier answers, by risk answers), over which period,
	/// when a query is sent again, and the state body's address book entry it goes to.
	/// </summary>
	[Serializable]
	public class AutoComparisonERPN : AutoProcItemSettBase
	{
		public bool SendReqForDate { get; set; }
		public int CntSendForDate { get; set; }
		public bool SendReqForList { get; set; }
		public int CntSendForList { get; set; }
		public bool SendReqByAnsw { get; set; }
		public bool UseDateBeg { get; set; }
		public DateTime RstStartDate { get; set; }
		public bool UseDateEnd { get; set; }
		public DateTime RstEndDate { get; set; }
		/// <summary>The settings page sets whether a query of the day is sent again.</summary>
		public bool SendAgainReq { get; set; }
		/// <summary>Hours after the day's query before it is sent again.</summary>
		public int SendAgainTimeInterval { get; set; }
		public long GovAddrBookId { get; set; }
		/// <summary>Whether queries by the register of the risk criteria are built, and from which date (MinValue: none).</summary>
		public bool SendReqSMKOR { get; set; }
		public DateTime RstStartDateSMKOR { get; set; }

		/// <summary>The job reads the resend switch under this name.</summary>
		public bool SendAgainIsSet
		{
			get { return SendAgainReq; }
		}

		protected override string ControlTypeName
		{
			get { return "EvreTix.CorrespondenceJournal.Settings.UCAutoComparisonERPN, EvreTix"; }
		}
	}
}
