using System;

namespace ZvitShared.AutomaticProcessing.Settings
{
	/// <summary>
	/// Settings of the automatic sending of the company's reports: the address book entry of each state body the
	/// reports go to, and the period of the reports sent (no bound where a date is null).
	/// </summary>
	[Serializable]
	public class AutoSendComRepSett : AutoProcItemSettBase
	{
		public long? GovAddrDPA { get; set; }
		public long? GovAddrStat { get; set; }
		public long? GovAddrTELDANEX { get; set; }
		public long? GovAddrDCZ { get; set; }
		public long? GovAddrFSS { get; set; }
		public long? GovAddrKMDA { get; set; }
		public long? GovAddrMERTU { get; set; }
		public DateTime? DateStart { get; set; }
		public DateTime? DateEnd { get; set; }

		protected override string ControlTypeName
		{
			get { return "EvreTix.CorrespondenceJournal.Settings.UCComRepSettings, EvreTix"; }
		}
	}
}
