using System;
using System.Collections.Generic;
using ZvitInterface;
using ZvitShared.Helpers;

namespace ZvitShared.AutomaticProcessing.Settings
{
	/// <summary>
	/// Settings of the automatic sending of reports to the tax office.
	/// </summary>
	[Serializable]
	public class AutoSendToDPASett : AutoProcItemSettBase
	{
		public AutoSendToDPASett()
		{
		}

		public AutoSendToDPASett(Ctx context)
		{
		}

		/// <summary>The types of the documents sent; null sends all.</summary>
		public List<SDoc> DocTypes { get; set; }
		public List<int> IncludedDocStatusGroups { get; set; }
		public List<int> ExcludedDocStatuses { get; set; }
		/// <summary>The groups of the partners whose documents are sent; empty: all (the settings page counts them).</summary>
		public List<long> PartnerGroups { get; set; } = new List<long>();
		/// <summary>The address book entry of the tax office the documents go to.</summary>
		public long GovAddrBookId { get; set; }
		public bool RstAllDate { get; set; }
		public bool UseDateBeg { get; set; }
		public DateTime RstStartDate { get; set; }
		public bool UseDateEnd { get; set; }
		public DateTime RstEndDate { get; set; }
		public bool CheckRegNakl { get; set; }
		public bool CheckNDSPayerStt { get; set; }
		public bool CheckRegDelay { get; set; }
		/// <summary>Days after the document's date within which it is still registered.</summary>
		public int MaxRegDelay { get; set; }
		public bool CanSendAgain { get; set; }
		public int SendAgainInterval { get; set; }
		public bool CheckNotation { get; set; }
		public string Notation { get; set; }
		public bool GetAdd2ByMetroRules { get; set; }
		public string Add2CorrReason { get; set; }
		/// <summary>The numbers of the copies of the documents sent, joined by commas.</summary>
		public string DocCopies { get; set; }
		/// <summary>The logins of the users whose documents are sent, joined by commas.</summary>
		public string NaklRstUsers { get; set; }
		public bool NaklRstCheckDoc { get; set; }
		public bool AutoExportDocuments { get; set; }
		public string AutoExportPath { get; set; }
		public AutoExportFormatType AutoExportType { get; set; }
		public bool AutoExportAddDocProt { get; set; }
		public bool UseNewDBFExportFormat { get; set; }
		public bool UseFolders { get; set; }
		public string SendEmulatingExportPath { get; set; }

		/// <summary>The numbers of the copies of DocCopies.</summary>
		public List<string> DocCopiesList
		{
			get
			{
				return string.IsNullOrEmpty(DocCopies) ? new List<string>()
					: new List<string>(DocCopies.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
			}
		}

		protected override string ControlTypeName
		{
			get { return "EvreTix.CorrespondenceJournal.Settings.UCAutoSendToDPASett, EvreTix"; }
		}
	}
}
