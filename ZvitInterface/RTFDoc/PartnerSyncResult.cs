using System;

namespace ZvitInterface.RTFDoc
{
	public enum PartnerSyncResult
	{
		RePartner,
		NetErrorButMailWasSent,
		NetError,
		OtherError,
		NoConnection,
		Created,
		Updated,
	}
}
