/*
 * Twelve int members valued 0 to 11; None, being 0, is the default.
 */
using System;

namespace ZvitInterface
{
	public enum RDRestrictionKind
	{
		None,
		ReadDenied,
		ReadPermit,
		Edit,
		ReadOnly,
		Deny,
		Hidden,
		AccessDenied,
		Allowing,
		Forbidding,
		OnlyView,
		RestrictedNeWrite,
	}
}
