/*
 * An enum of eight run kinds, numbered 0 to 7 in declared order.
 */
using System;

namespace ZvitInterface.RTFDoc
{
	public enum RstRunType
	{
		TaxNaklReestr,
		Primary,
		OUR_CONTR,
		DOG_APP,
		AllPct,
		NoTypeRtf,
		ProcPDocLink,
		PrimaryDoc,
	}
}
