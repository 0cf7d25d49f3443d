using System;
using System.Collections.Generic;
using ZvitInterface;

namespace ZvitShared.AutomaticProcessing.Settings
{
	/// <summary>
	/// Settings of the automatic sending of tax invoices and primary documents to the counterparties
	/// (PrimarySendToContProcItem).
	/// </summary>
	[Serializable]
	public class AutoSendToContSett : AutoProcItemSettBase
	{
		/// <summary>The types of the documents sent, their SDoc numbers joined by commas; empty: the default types.</summary>
		public string DocTypes { get; set; } = string.Empty;
		/// <summary>The ticked groups of the invoices' send states (NaklStatusNav); null: all groups.</summary>
		public List<int> IncludedDocStatusGroups { get; set; }
		public DateTime RstStartDate { get; set; }
		public DateTime RstEndDate { get; set; }
		/// <summary>The invoices are signed by the stamp's key alone (set by the job before its start).</summary>
		public bool UseOnlyStampKey { get; set; }
		public bool CreateExciseSecondCopy { get; set; }
		public bool GetAdd2ByMetroRules { get; set; }
		public string Add2CorrReason { get; set; }
		public bool RstSendOnlyRegRK { get; set; }
		public bool PartWithActualLicOnly { get; set; }
		public bool NaklRstToERPN { get; set; }
		/// <summary>With ContagentsSet: its partners are left out (else only they are sent to).</summary>
		public bool SelContInv { get; set; }
		/// <summary>The partners of the list: their EDRPOU by key (a partner without one: "[IPN]" and the tax number).</summary>
		public Dictionary<string, string> ContagentsSet { get; set; } = new Dictionary<string, string>();

		/// <summary>The types of DocTypes.</summary>
		public List<SDoc> DocTypesList
		{
			get
			{
				List<SDoc> list = new List<SDoc>();
				foreach (string type in DocTypes.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
					list.Add((SDoc)Convert.ToInt16(type));
				return list;
			}
		}
	}
}
