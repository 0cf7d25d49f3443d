using System;

namespace ZvitInterface
{
	/// <summary>What became of a tax invoice at its receiver.</summary>
	public enum NaklResultMessageStatusEnum
	{
		DELIVERED,
		IMPORTED,
		NOT_IMPORTED,
	}
}
