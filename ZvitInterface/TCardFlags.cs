namespace ZvitInterface
{
	/// <summary>The card's flags (CARD.FLAGS) that the appendixes set.</summary>
	public static class TCardFlags
	{
		/// <summary>A card that cannot be edited: bit 1, which the editor (UCDocEdit2) reads as read-only.</summary>
		public const int CRD_READ_ONLY = 1;
	}
}
