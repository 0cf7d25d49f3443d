using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace ZvitShared.Helpers
{
	/// <summary>
	/// The fallback rule PossibleActionsPreparer asks after the view's own for a letter. No file of the first commit
	/// shows what a letter's actions are, so it handles no document and the general rules stand (thin evidence: its
	/// name and its place among the fallbacks).
	/// </summary>
	public class DocOpFilterLetter : IRTFDocOperFilter
	{
		public bool SetSpecialActionIfNeeded(ZDocumentImplData docData, DocSendStt sendStt, DocStatus docStatus, ref string actionText, ref string actionCaption)
		{
			return false;
		}
	}
}
