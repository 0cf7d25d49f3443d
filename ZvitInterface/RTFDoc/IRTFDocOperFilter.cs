using System;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// A view's own rule for the action offered on a document: answers true when it has set the
	/// action's text and caption, so that the general rules are not asked.
	/// </summary>
	public interface IRTFDocOperFilter
	{
		bool SetSpecialActionIfNeeded(ZvitInterface.ZDocumentImplData docData, ZvitInterface.DocSendStt sendStt, ZvitInterface.DocStatus docStatus, ref string actionText, ref string actionCaption);
	}
}
