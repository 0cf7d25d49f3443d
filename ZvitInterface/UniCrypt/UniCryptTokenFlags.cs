namespace ZvitInterface.UniCrypt
{
	/// <summary>
	/// The bits of a token's flags (UADonglesTokenInfo.TokenFlags) that the token's wipe tests: the device's disk is
	/// already formatted (the wipe then asks no confirmation). Thin: no file shows its bit; it takes the next free bit
	/// after UADonglesFlags' (0x80000).
	/// </summary>
	public static class UniCryptTokenFlags
	{
		public const int TokenDiskFormatted = 0x00100000;
	}
}
