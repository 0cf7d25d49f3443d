using System;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;

namespace ZvitShared.Mechanics.AutomaticProcessing.Settings
{
	/// <summary>
	/// Settings of the automatic import from the Samsung system.
	/// </summary>
	[Serializable]
	public class AutoImportFromSamsungSetting : AutoProcItemSettBase
	{
		public AutoImportFromSamsungSetting()
		{
		}

		public AutoImportFromSamsungSetting(Ctx context)
		{
		}

		/// <summary>The folders of the files of each kind imported.</summary>
		public string PartnerDir { get; set; }
		public string MaterialsDir { get; set; }
		public string InvoicesDir { get; set; }
		public string BillsDir { get; set; }
		public string ProtocolsDir { get; set; }

		protected override string ControlTypeName
		{
			get { return "EvreTix.CorrespondenceJournal.Settings.UCAutoImportSamsung, EvreTix"; }
		}
	}
}
