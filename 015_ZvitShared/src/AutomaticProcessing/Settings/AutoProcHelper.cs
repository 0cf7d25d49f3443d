using ZvitData;
using ZvitInterface;

namespace ZvitShared.AutomaticProcessing.Settings
{
	/// <summary>
	/// The reference data that the settings of the automatic processing and the document lists offer to choose from.
	/// </summary>
	public static class AutoProcHelper
	{
		static RTFTmplDS.HBSDOCDataTable _HBSDOCType;

		/// <summary>
		/// The types of the documents (the reference book HBSDOC), read once and kept; reload reads them again.
		/// </summary>
		public static RTFTmplDS.HBSDOCDataTable GetHBSDOCType(bool reload)
		{
			if (_HBSDOCType == null || reload)
				_HBSDOCType = ObjHelper.GetRTFTmpl.GetHBSDOCSpr();
			return _HBSDOCType;
		}

		/// <summary>
		/// The types of the documents for a settings page to choose from: a copy of the reference book, which the page may
		/// cut down to the types it handles; the firm and the subsystems name whose page asks.
		/// </summary>
		public static RTFTmplDS.HBSDOCDataTable GetHBSDOCType(long firm, bool reload, System.Collections.Generic.List<SubSystems> subSystems)
		{
			return (RTFTmplDS.HBSDOCDataTable)GetHBSDOCType(reload).Copy();
		}
	}
}
