namespace ZvitInterface.UniCrypt
{
	/// <summary>The bits of a token's flags (UADonglesTokenInfo.TokenFlags): the user's PIN at its final try and locked.</summary>
	public static class UADonglesTokenFlags
	{
		public const int UA_TOKEN_FLAG_FINALTRY = (int)UADonglesFlags.TokenUserPinFinalTry;
		public const int UA_TOKEN_FLAG_LOCKED = (int)UADonglesFlags.TokenUserPinLocked;
	}
}
