/*
 * Six subsystem kinds, numbered 0 to 5 in declared order.
 */
using System;

namespace ZvitInterface
{
	public enum SubSysType
	{
		PAY,
		BUGH,
		ZP,
		ZVIT,
		DRZVIT,
		Zvit1C,
	}
}
