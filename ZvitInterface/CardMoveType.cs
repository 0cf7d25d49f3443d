using System;

namespace ZvitInterface
{
	public static class CardMoveType
	{
		/// <summary>CARD.MOVETYPE of the main organisation's consolidated cards (the corporate registers select MOVETYPE = 1).</summary>
		public const int CardMoveConsMain = 1;
	}
}
