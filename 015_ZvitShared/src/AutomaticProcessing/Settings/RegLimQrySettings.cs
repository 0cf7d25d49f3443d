using System;
using System.Collections.Generic;
using ZvitShared.Helpers;

namespace ZvitShared.AutomaticProcessing.Settings
{
	/// <summary>
	/// Settings of the automatic queries of the registration limit.
	/// </summary>
	[Serializable]
	public class RegLimQrySettings : AutoProcItemSettBase
	{
		public RegLimQrySettings()
		{
		}

		public RegLimQrySettings(Ctx context)
		{
		}

		/// <summary>The address book entry of the tax office the queries go to.</summary>
		public long? GovAddrDPA { get; set; }
		public bool AllAccounts { get; set; }
		/// <summary>The accounts queried, and the groups of the accounts.</summary>
		public List<string> Accnums { get; set; }
		public List<string> GrpCodes { get; set; }
		/// <summary>The codes of the VAT operations queried.</summary>
		public List<string> PDVOperations { get; set; }
		public bool Repeat { get; set; }
		/// <summary>Hours from one query to the next.</summary>
		public short Periodical { get; set; }
		public DateTime? ItemActivationStart { get; set; }
		public bool Export { get; set; }
		public string ExportPath { get; set; }

		protected override string ControlTypeName
		{
			get { return "EvreTix.CorrespondenceJournal.Settings.UCRegLimQrySett, EvreTix"; }
		}
	}
}
