using System;

namespace BrineLorDoc.AccOpenClose
{
	/// <summary>
	/// The state bits of a document's card (its FLAGS) that the accounts' view reads: Signed, the document signed (its
	/// actions are those of a closed document). Bit 0 is the card's "opened for signing" (DocumentFlags.dfOpendForSign).
	/// </summary>
	[Flags]
	public enum ZState
	{
		Signed = 1 << 1
	}
}
