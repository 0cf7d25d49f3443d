/*
 * Lists three ACSK kinds; the default value is ACSK_DT_HSM, not UnDefined.
 */
using System;

namespace ZvitInterface
{
	public enum ACSKType
	{
		ACSK_DT_HSM,
		KH14,
		UnDefined,
	}
}
