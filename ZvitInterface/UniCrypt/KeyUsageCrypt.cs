namespace ZvitInterface.UniCrypt
{
	/// <summary>The key usage bits of a certificate (UAExtCertInfo.KeyUsage) by their X.509 names.</summary>
	public static class KeyUsageCrypt
	{
		public const int DigitalSignature = 0x80;
		public const int KeyEncipherment = 0x20;
		public const int DataEncipherment = 0x10;
		public const int KeyAgreement = 0x08;
	}
}
