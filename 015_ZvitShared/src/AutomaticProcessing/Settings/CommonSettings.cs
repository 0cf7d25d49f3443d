using System;
using ZvitShared.Helpers;

namespace ZvitShared.AutomaticProcessing.Settings
{
	/// <summary>
	/// The settings common to all jobs of the automatic processing: the interval of the passes, the number of
	/// threads, whether mail is received (and with which certificates), how the partners' data are checked, and
	/// whether tax invoices are marked in the register.
	/// </summary>
	[Serializable]
	public class CommonSettings : AutoProcItemSettBase
	{
		public const int DEFAULT_INTERVAL = 5 * 60 * 1000;

		public CommonSettings()
		{
		}

		public CommonSettings(Ctx context)
		{
		}

		/// <summary>Milliseconds from one pass over the jobs to the next.</summary>
		public int AutoProcInterval { get; set; } = DEFAULT_INTERVAL;
		public int ThrdCnt { get; set; } = 1;
		public bool SetERPNProp { get; set; }
		public bool ReceiveEmail { get; set; }
		public bool ReceiveEmailCertAll { get; set; }
		public bool SendOnlyWithCorrectPartners { get; set; }
		public bool ReplacePartnerData { get; set; }

		protected override string ControlTypeName
		{
			get { return "EvreTix.CorrespondenceJournal.Settings.UCCommon, EvreTix"; }
		}
	}
}
