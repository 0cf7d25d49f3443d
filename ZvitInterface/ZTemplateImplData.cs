using System;

namespace ZvitInterface
{
	/// <summary>
	/// A form template as the editor holds it: its row of the forms table and its text.
	/// </summary>
	[Serializable]
	public class ZTemplateImplData : IDisposable
	{
		public string AllNullFormatedValue;
		public bool AllowSendWithError;
		public string CharCode;
		public bool DisableNegativeValues;
		public string DocTemp;
		public bool ExistsFileExt;
		public bool ExistsHelpFields;
		[NonSerialized]
		public ZvitData.TmplDS.FORMRow FTmplData;
		public int FormPart;
		public int FormPrtGrp;
		public bool HasImages;
		public string NullFormatedValue;
		public string OwnerEDRPOU;
		public ZvitInterface.ZFormPartSubSys SubSystemType;

		/// <summary>The form's row as a one-row table while the template crosses to or from the server (a row alone is not serializable).</summary>
		private System.Data.DataTable tmplDataTransfer;

		[System.Runtime.Serialization.OnSerializing]
		private void OnSerializing(System.Runtime.Serialization.StreamingContext context)
		{
			tmplDataTransfer = ZDocumentImplData.RowTable(FTmplData);
		}

		[System.Runtime.Serialization.OnSerialized]
		private void OnSerialized(System.Runtime.Serialization.StreamingContext context)
		{
			tmplDataTransfer = null;
		}

		[System.Runtime.Serialization.OnDeserialized]
		private void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			FTmplData = tmplDataTransfer == null ? null : (ZvitData.TmplDS.FORMRow)tmplDataTransfer.Rows[0];
			tmplDataTransfer = null;
		}

		/// <summary>
		/// True for a form of the register of tax invoices (РНН), told by its character code as NaklFunction.IsRNNForm
		/// tells it by the form's code.
		/// </summary>
		public static bool IsRNNForm(string charCode)
		{
			return NaklFunction.IsRNNCharCode(charCode);
		}

		/// <summary>
		/// True for a form of the new version of the register's declaration (РНН new: everything kept as XML), the forms
		/// the report's own fallback list names (MELVILIA.Report.Report.IsNewRnnDoc).
		/// </summary>
		public static bool IsNewRNNForm(string charCode)
		{
			return Array.IndexOf(NewRNNCharCodes, charCode) >= 0;
		}

		private static readonly string[] NewRNNCharCodes =
		{
			"J1201505", "J1200805", "J1209005", "J1209405", "F1201505",
			"J1201506", "J1200806", "J1209006", "J1209406", "F1201506",
			"J1201507", "J1200807", "J1209007", "J1209407", "F1201507"
		};

		/// <summary>
		/// Lets the template go: its row and text are dropped.
		/// </summary>
		public virtual void Dispose()
		{
			FTmplData = null;
			DocTemp = null;
		}
	}
}
