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
	}
}
