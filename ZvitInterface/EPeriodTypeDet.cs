/*
 * Quart1 to Quart4 take 0 to 3 and Half1, Half2 take 4, 5.
 */
using System;

namespace ZvitInterface
{
	public enum EPeriodTypeDet
	{
		Quart1,
		Quart2,
		Quart3,
		Quart4,
		Half1,
		Half2,
	}
}
