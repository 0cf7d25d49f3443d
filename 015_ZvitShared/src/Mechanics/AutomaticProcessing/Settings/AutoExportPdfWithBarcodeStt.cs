using System;
using System.Collections.Generic;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;

namespace ZvitShared.Mechanics.AutomaticProcessing.Settings
{
	/// <summary>
	/// Settings of the automatic export of documents as PDF with a barcode.
	/// </summary>
	[Serializable]
	public class AutoExportPdfWithBarcodeStt : AutoProcItemSettBase
	{
		public AutoExportPdfWithBarcodeStt()
		{
		}

		public AutoExportPdfWithBarcodeStt(Ctx context)
		{
		}

		public string ExportDir { get; set; }
		public DateTime? DateStart { get; set; }
		public DateTime? DateEnd { get; set; }
		/// <summary>The user's settings of the printing of the PDF with a barcode.</summary>
		public Dictionary<string, string> ExportConfig { get; set; }

		protected override string ControlTypeName
		{
			get { return "EvreTix.CorrespondenceJournal.Settings.UCAutoExportPdfWithBarcode, EvreTix"; }
		}
	}
}
