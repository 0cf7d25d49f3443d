/*
 * Holds one automatic-processing item's import directory, which stays null until set, since
 * neither constructor touches it or uses its argument; the editor control is named only as an
 * assembly-qualified type name string.
 */
using System;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;

namespace ZvitShared.Mechanics.AutomaticProcessing.Settings
{
	/// <summary>
	/// Settings of the automatic import from the Winner system.
	/// </summary>
	[Serializable]
	public class AutoImportFromWinnerSetting : AutoProcItemSettBase
	{
		public AutoImportFromWinnerSetting()
		{
		}

		public AutoImportFromWinnerSetting(Ctx context)
		{
		}

		public string ImportDir { get; set; }

		protected override string ControlTypeName
		{
			get { return "EvreTix.CorrespondenceJournal.Settings.UCAutoImportWinner, EvreTix"; }
		}
	}
}
