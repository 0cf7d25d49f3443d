using System;

namespace ZvitInterface
{
	[Flags]
	public enum RstPerType
	{
		Period = 1,
		WithoutDate = 2,
		DateRange = 4,
		CrtDateRange = 8,
		None = 16,
	}
}
