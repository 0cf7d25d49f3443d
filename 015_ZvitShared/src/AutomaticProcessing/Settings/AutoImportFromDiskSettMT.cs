using System;
using ZvitShared.Helpers;

namespace ZvitShared.AutomaticProcessing.Settings
{
	/// <summary>
	/// Settings of the automatic import of documents from a folder.
	/// </summary>
	[Serializable]
	public class AutoImportFromDiskSettMT : AutoProcItemSettBase
	{
		public AutoImportFromDiskSettMT()
		{
		}

		public AutoImportFromDiskSettMT(Ctx context)
		{
		}

		/// <summary>The folder the documents are imported from, and where the imported and the failed files go.</summary>
		public string ImpDirName { get; set; }
		public string ImpErrorDirName { get; set; }
		public bool SaveImportedDocs { get; set; }
		public string ImportedDocsDirName { get; set; }
		/// <summary>The folder of the application server under which each firm's import folder lies.</summary>
		public string ImportDirServer { get; set; }
		public bool ImpAtt { get; set; }
		public string ImpAttDirName { get; set; }
		public string ImpAttErrorDirName { get; set; }
		public bool SaveImportedAttDocs { get; set; }
		public string ImportedAttDocsDirName { get; set; }
		/// <summary>The import template: its char code, its id and its owner's code.</summary>
		public string TemplateCharcode { get; set; }
		public string TemplateGUID { get; set; }
		public string TemplateOwnerEDRPOU { get; set; }
		public bool CheckDuplNakl { get; set; }
		public bool RecalcNakl { get; set; }
		public bool ConvertSpecSymbols { get; set; }

		protected override string ControlTypeName
		{
			get { return "EvreTix.CorrespondenceJournal.Settings.UCAutoImpFromDiskSett, EvreTix"; }
		}
	}
}
