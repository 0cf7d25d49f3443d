/*
 * Settings of one import job: a single folder-name string, and a ControlTypeName override given as
 * a "type, assembly" string.
 */
using System;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;

namespace ZvitShared.Mechanics.AutomaticProcessing.Settings
{
	/// <summary>
	/// Settings of the automatic import from the Optima system.
	/// </summary>
	[Serializable]
	public class AutoImportFromOptimaSetting : AutoProcItemSettBase
	{
		public AutoImportFromOptimaSetting()
		{
		}

		/// <summary>
		/// The context goes unused, so this yields the same empty settings as the parameterless
		/// constructor.
		/// </summary>
		public AutoImportFromOptimaSetting(Ctx context)
		{
		}

		public string ImpDirName { get; set; }

		protected override string ControlTypeName
		{
			get { return "EvreTix.CorrespondenceJournal.Settings.UCImportFromOptima, EvreTix"; }
		}
	}
}
