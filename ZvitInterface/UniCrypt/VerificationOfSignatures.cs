/*
 * Enum values run from 0 (VerifiedPositively) to 8 (None), in declared order.
 */
using System;

namespace ZvitInterface.UniCrypt
{
	public enum VerificationOfSignatures
	{
		VerifiedPositively,
		VerifFalse,
		NoSignatures,
		Valid,
		Invalid,
		CannotVerify,
		True,
		False,
		None,
	}
}
