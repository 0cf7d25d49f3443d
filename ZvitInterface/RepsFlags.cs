using System;

namespace ZvitInterface
{
	public static class RepsFlags
	{
		/// <summary>The card's flag of a document that cannot be edited: the editor (UCDocEdit2) reads a card with the bit
		/// 524288 set as read-only, beside the bit 1 of a stored-only card.</summary>
		public const int CodeEdRUF = 524288;
	}
}
