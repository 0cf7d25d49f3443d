namespace ZvitInterface.UniCrypt
{
	/// <summary>The bits of a certificate's key usage (UAExtCertInfo.KeyUsage), as X.509 encodes them in its first byte.</summary>
	public static class CertKeyUsage
	{
		public const int None = 0;
		public const int CrlSign = 0x02;
		public const int KeyCertSign = 0x04;
		public const int KeyAgreement = 0x08;
		public const int DataEncipherment = 0x10;
		public const int KeyEncipherment = 0x20;
		public const int NonRepudiation = 0x40;
		public const int DigitalSignature = 0x80;
	}
}
