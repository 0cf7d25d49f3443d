using System;

namespace ZvitInterface
{
	[Flags]
	public enum RstPerType
	{
		None = 0,
		Period = 1,
		WithoutDate = 2,
		DateRange = 4,
		CrtDateRange = 8,
	}
}
