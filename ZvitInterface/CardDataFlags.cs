using System;

namespace ZvitInterface
{
	/// <summary>
	/// Flags of a card (the card's FLAGS) that give the status of a document made from it: the first one, "HZ",
	/// N1 and N4, checked in that order.
	/// </summary>
	[Flags]
	public enum CardDataFlags
	{
		USD_FIRST = 1,
		USD_HZ = 2,
		USD_N1 = 4,
		USD_N4 = 8,
	}
}
