/*
 * Eight enum values, numbered 0 to 7 in declared order.
 */
using System;

namespace ZvitInterface
{
	public enum TypeImpDup
	{
		AlwaysCreate,
		Ignore,
		Yes,
		MoveToServer,
		replace,
		ImpSkipDup,
		ImpAutoDelAndImp,
		Nothing,
	}
}
