using System;
using ZvitShared.AutomaticProcessing.Settings;

namespace BrineLorDoc.AccOpenClose
{
	/// <summary>
	/// The settings of the automatic processing of the account opening and closing documents, edited by UCAutoSendSett.
	/// Their names are the keys of AutoSendSettKind; only those the files read are written.
	/// </summary>
	[Serializable]
	public class AutoSendSett : AutoProcItemSettBase
	{
		/// <summary>Whether the documents of all dates are processed, rather than those of PerDate's month.</summary>
		public bool DateAll { get; set; }
		/// <summary>The first day of the month processed when DateAll is off.</summary>
		public DateTime PerDate { get; set; }
		public bool AutoImport { get; set; }
		public bool AutoSend { get; set; }
		public bool RcvMail { get; set; }
		/// <summary>The minutes between two runs.</summary>
		public int RunInterval { get; set; }
		/// <summary>The hours after which an unsent document is reminded of.</summary>
		public int PrHour { get; set; }

		protected override string ControlTypeName
		{
			get { return "BrineLorDoc.AccOpenClose.UCAutoSendSett, BrineLorDoc.AccOpenClose"; }
		}
	}
}
