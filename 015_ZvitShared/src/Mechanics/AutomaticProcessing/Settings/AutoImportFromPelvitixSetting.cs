/*
 * Same shape as the other import settings: one folder-name string plus a ControlTypeName override
 * in "type, assembly" form.
 */
using System;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;

namespace ZvitShared.Mechanics.AutomaticProcessing.Settings
{
	/// <summary>
	/// Settings of the automatic import from the Pelvitix system.
	/// </summary>
	[Serializable]
	public class AutoImportFromPelvitixSetting : AutoProcItemSettBase
	{
		public AutoImportFromPelvitixSetting()
		{
		}

		/// <summary>
		/// Ignores the context; ImpDirName stays null until it is set.
		/// </summary>
		public AutoImportFromPelvitixSetting(Ctx context)
		{
		}

		public string ImpDirName { get; set; }

		protected override string ControlTypeName
		{
			get { return "EvreTix.CorrespondenceJournal.Settings.UCImportFromPelvitix, EvreTix"; }
		}
	}
}
