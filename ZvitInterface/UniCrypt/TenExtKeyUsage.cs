using System;

namespace ZvitInterface.UniCrypt
{
	/// <summary>
	/// The refined purposes of a certificate's public key (extended key usage), as bits of UAExtCertInfo.ExtKeyUsage,
	/// one bit each in the order the certificate's details list them.
	/// </summary>
	[Flags]
	public enum TenExtKeyUsage
	{
		TimeStampingEx = 0x01,
		OcspSigning = 0x02,
		RegistrationAuthority = 0x04,
		GOST_Stamp = 0x08,
		GOST_DIRECTOR = 0x10,
		GOST_BUH = 0x20,
		GOST_EMPLOYEE = 0x40,
		GOST_DSO = 0x80
	}
}
