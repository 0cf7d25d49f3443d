using System;
using ZvitShared.Helpers;

namespace ZvitShared.AutomaticProcessing.Settings
{
	/// <summary>
	/// Settings of the automatic import of bank statements from a folder.
	/// </summary>
	[Serializable]
	public class AutoImportFromDiskSettBS : AutoProcItemSettBase
	{
		public AutoImportFromDiskSettBS()
		{
		}

		public AutoImportFromDiskSettBS(Ctx context)
		{
		}

		public bool ImportFromDir { get; set; }
		/// <summary>The folder the statements are imported from, and where the imported and the failed files go.</summary>
		public string ImpDirNameStates { get; set; }
		public string ImpDirOkStates { get; set; }
		public string ImpDirErrorStates { get; set; }
		/// <summary>The import template: its char code, its id and its owner's code.</summary>
		public string TemplateCharcode { get; set; }
		public string TemplateGUID { get; set; }
		public string TemplateOwnerEDRPOU { get; set; }

		protected override string ControlTypeName
		{
			get { return "EvreTix.CorrespondenceJournal.Settings.UCAutoImpBankSt, EvreTix"; }
		}
	}
}
