using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace ZvitShared.Helpers
{
	/// <summary>
	/// The actions' preparer's default rule for letters (the documents of the letters' group). No file shows what a
	/// letter's own actions are, so it claims no document and the general rules stand (thin evidence: its name and its
	/// place among the default filters only).
	/// </summary>
	public class DocOpFilterLetter : IRTFDocOperFilter
	{
		public bool SetSpecialActionIfNeeded(ZDocumentImplData docData, DocSendStt sendStt, DocStatus docStatus, ref string actionText, ref string actionCaption)
		{
			return false;
		}
	}
}
