using System;
using System.Collections.Generic;
using ZvitShared.Helpers;

namespace ZvitShared.AutomaticProcessing.Settings
{
	/// <summary>
	/// Settings of the automatic export of documents to the ERP system.
	/// </summary>
	[Serializable]
	public class AutoExportERPDocSett : AutoProcItemSettBase
	{
		public AutoExportERPDocSett()
		{
		}

		public AutoExportERPDocSett(Ctx context)
		{
		}

		public bool ExportDocument { get; set; }
		public bool SendStatuses { get; set; }
		/// <summary>The id of the ERP system the documents go to.</summary>
		public string ERPGuid { get; set; }
		/// <summary>The codes of the document types exported, joined by commas.</summary>
		public string DocTypesString { get; set; }

		/// <summary>The codes of DocTypesString.</summary>
		public List<int> DocTypesList
		{
			get
			{
				return string.IsNullOrEmpty(DocTypesString) ? new List<int>()
					: new List<string>(DocTypesString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)).ConvertAll(int.Parse);
			}
		}

		protected override string ControlTypeName
		{
			get { return "EvreTix.CorrespondenceJournal.Settings.UCAutoExportERPDocSett, EvreTix"; }
		}
	}
}
