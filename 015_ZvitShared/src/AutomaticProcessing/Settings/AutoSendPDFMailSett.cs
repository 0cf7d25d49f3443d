using System;
using System.Collections.Generic;
using ZvitShared.Helpers;

namespace ZvitShared.AutomaticProcessing.Settings
{
	/// <summary>
	/// Settings of the automatic sending of documents as PDF by mail.
	/// </summary>
	[Serializable]
	public class AutoSendPDFMailSett : AutoProcItemSettBase
	{
		public AutoSendPDFMailSett()
		{
		}

		public AutoSendPDFMailSett(Ctx context)
		{
		}

		/// <summary>The codes of the document types sent, joined by commas.</summary>
		public string DocTypesString { get; set; }
		public List<int> IncludedDocStatusList { get; set; }
		/// <summary>The route of the documents sent (its code; -1: all).</summary>
		public int DocRoutes { get; set; }
		public bool UseDateBeg { get; set; }
		public DateTime RstStartDate { get; set; }
		/// <summary>The addresses the documents are mailed to.</summary>
		public string RecieverEmailString { get; set; }
		public bool PrintSignInfo { get; set; }
		/// <summary>The signatures whose data are printed.</summary>
		public List<int> SelectedSignsList { get; set; }
		public bool SendImmideatly { get; set; }
		/// <summary>The hours of the day at which the job runs.</summary>
		public List<int> ActivationHoursList { get; set; }
		public DateTime? NextActivation { get; set; }

		/// <summary>The codes of DocTypesString.</summary>
		public List<int> DocTypesList
		{
			get
			{
				return string.IsNullOrEmpty(DocTypesString) ? new List<int>()
					: new List<string>(DocTypesString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)).ConvertAll(int.Parse);
			}
			set { DocTypesString = value == null ? null : string.Join(",", value.ConvertAll(i => i.ToString()).ToArray()); }
		}

		protected override string ControlTypeName
		{
			get { return "EvreTix.CorrespondenceJournal.Settings.UCAutoSendPDFMailSett, EvreTix"; }
		}
	}
}
