using System;

namespace ZvitInterface
{
	/// <summary>
	/// The messages of the electronic-interaction (SEVOVV) exchange that ISevOvv.SendMsg sends about documents:
	/// the receipt of an incoming document first opened, its acceptance or rejection, and the acceptance of a
	/// document for work (with its registration) or its withdrawal.
	/// </summary>
	public enum SevOvvMsgType
	{
		Receipt,
		Accept,
		Reject,
		AcceptDoc,
		UnacceptDoc,
		// the signed document itself, sent on its way through the channel
		Document,
	}
}
