namespace ZvitInterface.UniCrypt
{
	/// <summary>
	/// Kinds of a certificate bag that UACertInfo.Type is compared with; the certificate reader gives 0 when it does
	/// not know the kind, so uaUnknown is 0, and uaCRL takes the next number.
	/// </summary>
	public static class ECertBagTypes
	{
		public const int uaUnknown = 0;
		public const int uaCRL = 1;
	}
}
