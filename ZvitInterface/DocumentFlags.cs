using System;

namespace ZvitInterface
{
	/// <summary>
	/// The card's FLAGS bit that UCDocEdit tests before a document out of the check state may be edited:
	/// dfOpendForSign, a document opened for signing (thin evidence: no stored value shows the bit; the first bit of
	/// its own enum).
	/// </summary>
	[Flags]
	public enum DocumentFlags
	{
		dfOpendForSign = 1,
	}
}
