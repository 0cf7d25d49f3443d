using System;

namespace ZvitInterface
{
	[Flags]
	public enum CertAppointment
	{
		None = 0,
		cs_SIGN = 1,
		EDS = 2,
		Crypt = 4,
		cadEcrypt = 8,
		OrgOnly = 16,
		Universal = 32,
		Encrypt = 64,
		Sign = 128,
		Auto = 256,
		Signing = 512,
		AUTHENTICATION = 1024,
		AT_KSK = 2048,
		EncipherOrg = 4096,
		EncipherCommon = 8192,
		Auth = 16384,
		All = 32768,
		Any = 65536,
		Template = 131072,
		SIGN = 262144,
		Head = 524288,
		Sygn = 1048576,
		Stamp = 2097152,
		Document = 4194304,
		SignExcangingMode = 8388608,
		Encrypting = 16777216,
		Encipher = 33554432,
		SignDA = 67108864,
		Signer = 134217728,
		END_DOC = 268435456,
		DOC = 536870912,
		Cert = 1073741824,
		Partner,
		StampSign,
		Print,
		STAMP,
		SIGNATURE,
		ENCRYPTION,
		SignCert,
	}
}
