/*
 * PartnerInfo.DocCheckResult holds one of these 16 values; it stays NoCert, value 0, until set.
 */
using System;

namespace ZvitInterface
{
	public enum PartnerCheckDocResult
	{
		NoCert,
		Inconsistent,
		Missed,
		Error,
		Consistent,
		NoCheck,
		PartnerCheckMismatch,
		Checked,
		FewMismatch,
		NoConnection,
		Undefined,
		Ok,
		DifferentPartners,
		PartnerMissing,
		EqualsPartners,
		Unavailable,
	}
}
