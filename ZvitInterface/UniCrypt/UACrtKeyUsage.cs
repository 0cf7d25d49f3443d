namespace ZvitInterface.UniCrypt
{
	/// <summary>The key usage bits of a certificate (UAExtCertInfo.KeyUsage), each named with its X.509 value.</summary>
	public enum UACrtKeyUsage : byte
	{
		KeyAgreement_0x08 = 0x08,
		DataEncipherment_0x10 = 0x10,
		KeyEncipherment_0x20 = 0x20,
		DigitalSignature_0x80 = 0x80
	}
}
