namespace ZvitInterface.UniCrypt
{
	/// <summary>The key usage bits of a certificate (UAExtCertInfo.KeyUsage), as X.509 numbers them.</summary>
	public enum KeyUsages : ushort
	{
		SIGN = 0x80,
		ENC_KEY = 0x20,
		ENC_DATA = 0x10,
		KEY_AGREEMENT = 0x08
	}
}
