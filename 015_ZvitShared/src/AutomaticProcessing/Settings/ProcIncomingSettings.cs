using System;
using System.Collections.Generic;
using ZvitInterface;
using ZvitShared.Helpers;

namespace ZvitShared.AutomaticProcessing.Settings
{
	/// <summary>
	/// Settings of the processing of incoming documents.
	/// </summary>
	[Serializable]
	public class ProcIncomingSettings : AutoProcItemSettBase
	{
		public ProcIncomingSettings()
		{
		}

		public ProcIncomingSettings(Ctx context)
		{
		}

		/// <summary>The types of the incoming documents processed; null processes all.</summary>
		public List<SDoc> DocTypes { get; set; }
		/// <summary>The templates (their char codes) of the incoming documents processed.</summary>
		public string[] CharCodes { get; set; } = new string[0];
		public bool AllDocuments { get; set; }
		public bool UseDateBeg { get; set; }
		public DateTime? DateBeg { get; set; }
		public bool UseDateEnd { get; set; }
		public DateTime? DateEnd { get; set; }
		public bool AutoAccept { get; set; }
		public bool AutoAcceptDelay { get; set; }
		public int AutoAcceptDelayDays { get; set; }
		/// <summary>The rules of the automatic acceptance, as the JSON that the acceptance model gives.</summary>
		public string AutoAcceptModel { get; set; }
		public bool IgnoreWithKvt { get; set; }
		public bool MergeIntoSingleDocument { get; set; }
		public bool SendGovQuery { get; set; }
		/// <summary>The address book entry the queries go to, and the serial number of its certificate.</summary>
		public long? AddrBookId { get; set; }
		public string RcvCertSerial { get; set; }
		public bool SendExciseSecondCopy { get; set; }
		public bool Export { get; set; }
		public string ExportPath { get; set; }
		public AutoExportFormatType ExportType { get; set; }
		public bool UseNewDBFExportFormat { get; set; }
		public bool ExportAddDocAttach { get; set; }
		public bool ExportAddDocProt { get; set; }
		public bool ExportAddPartnerID { get; set; }
		public bool ExportERPN { get; set; }
		public bool ExportPartner { get; set; }
		public bool ExportSplitDocsIntoFolders { get; set; }
		public bool MergePDFIntoSingleFile { get; set; }
		public bool ExportGNAUEnabled { get; set; }
		public string ExportGNAUPath { get; set; }
		public bool ExportGNAURegisteredOnly { get; set; }

		protected override string ControlTypeName
		{
			get { return "EvreTix.CorrespondenceJournal.Settings.UCProcIncomingSett, EvreTix"; }
		}
	}
}
