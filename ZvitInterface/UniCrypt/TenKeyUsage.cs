using System;

namespace ZvitInterface.UniCrypt
{
	/// <summary>
	/// The purposes of a certificate's public key (the X.509 key usage), as bits of UAExtCertInfo.KeyUsage; the values
	/// are those of the standard's key usage flags (digitalSignature the high bit of the first byte, decipherOnly the
	/// high bit of the second).
	/// </summary>
	[Flags]
	public enum TenKeyUsage
	{
		DigitalSignature = 0x80,
		NonRepudiation = 0x40,
		KeyEncipherment = 0x20,
		DataEncipherment = 0x10,
		KeyAgreement = 0x08,
		KeyCertSign = 0x04,
		CrlSign = 0x02,
		EncipherOnly = 0x01,
		DecipherOnly = 0x8000
	}
}
