/*
 * Holds static lookup data and a nested parameter object for a partial user control; the members
 * shown here carry no logic of their own.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MELVILIA.Document;

namespace EvreTix.Doc
{
	/// <summary>
	/// Документ "Послуги гос. установ."
	/// </summary>
	public partial class UCGovQry : UserControl, EvreTix.ITabUserControl2, ZvitInterface.ISubSysFilter
	{
		#region Custom Res
		/// <summary>
		/// Maps action keys to resource names, so print stays print while export resolves to
		/// export_to_word.
		/// </summary>
		private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
		{
			{"print", "print"},
			{"export", "export_to_word"}
		};
		#endregion
		private static string[] DEBT_ZERO_FIELDS = new string[] {"FIN_D70_0", "FIN_F71_0", "FIN_P70_0", "NARAH_0",
			"NEDOIM_0", "NED_NG", "PENIA_0", "SLDPN_0", "NARROZPM_0", "NEDOSN_0", "NEDAKT_0", "NEDFIN_0", "NEDVID_0",
			"SLDPNFIN_0", "SLDPNOSN_0", "SLDPNPAD_0", "SLDPNPAB_0", "SLDPNPAF_0", "SLDPNPAO_0", "SLDPNPCR_0", "V_OSN_A",
			"V_AKT_A", "V_PEN_A", "V_PAD_A", "V_FIN_A", "SPISPRPL_0"};
		/// <summary>
		/// Bundles what an export run shares: the card codes to process, the card and document in
		/// progress, a completion flag, an AutoResetEvent that releases one waiting thread per Set,
		/// sync objects, the target file name, a captured exception and a record count.
		/// </summary>
		private class ExcelExportTaskParams
		{
			public List<long> CardCodes;
			public object WaitObject;
			public System.Threading.AutoResetEvent StartNewDocumentProcessingEvent;
			public long CurrentCardCode;
			public bool CurrentDocProcessCompleted;
			public string FileName;
			public VisualDocument VisualDoc;
			public object Sync;
			public Exception Ex;
			public int RecCount;
		}

	}
}
