namespace ZvitInterface.UniCrypt
{
	/// <summary>
	/// The key usage bits of a certificate (UAExtCertInfo.KeyUsage) that tell signing from encryption: CryptUsage is
	/// the encryption bits together (key agreement, data and key encipherment).
	/// </summary>
	public static class CertX509KeyUsage
	{
		public const int DigitalSignature = 0x80;
		public const int CryptUsage = 0x20 | 0x10 | 0x08;
	}
}
