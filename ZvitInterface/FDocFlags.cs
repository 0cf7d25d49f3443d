using System;

namespace ZvitInterface
{
	/// <summary>
	/// The card's FLAGS bit that UCDocEdit tests before an incoming document may be edited: Receiving, a document
	/// being received (thin evidence: no stored value shows the bit; the first bit of its own enum).
	/// </summary>
	[Flags]
	public enum FDocFlags
	{
		Receiving = 1,
	}
}
