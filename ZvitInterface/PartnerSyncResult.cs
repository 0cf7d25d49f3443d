/*
 * Declares an int enum of seven members, valued 0 to 6 in order.
 */
using System;

namespace ZvitInterface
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
