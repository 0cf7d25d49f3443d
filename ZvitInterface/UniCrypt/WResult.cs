namespace ZvitInterface.UniCrypt
{
	/// <summary>
	/// The result codes that the UniCryptWrapper calls return; a call that went well returns Success (0).
	/// </summary>
	public static class WResult
	{
		public const int Success = 0;
	}
}
