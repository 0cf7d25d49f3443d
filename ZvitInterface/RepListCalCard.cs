/*
 * An enum of five list kinds, numbered 0 to 4 in order.
 */
using System;

namespace ZvitInterface
{
	public enum RepListCalCard
	{
		CalendarCard,
		CalendarCardFormPrtUsr,
		CalendarFormPrtUsr,
		Insert,
		All,
	}
}
