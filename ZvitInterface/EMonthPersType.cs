/*
 * Three values numbered 0 to 2 in declaration order; MonthPers is the zero default.
 */
using System;

namespace ZvitInterface
{
	public enum EMonthPersType
	{
		MonthPers,
		DopMonthPers,
		CancelMonthPers,
	}
}
