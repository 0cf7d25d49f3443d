/*
 * Flag set of certificate uses: each member is one distinct bit, so several combine by bitwise OR
 * into one value.
 */
using System;

namespace ZvitInterface
{
	[Flags]
	public enum CertAppointment : long
	{
		None = 0,
		cs_SIGN = 1L << 0,
		EDS = 1L << 1,
		Crypt = 1L << 2,
		cadEcrypt = 1L << 3,
		OrgOnly = 1L << 4,
		/// <summary>
		/// CertSk sets Universal, Encrypt or Sign from a register row's FORSIGN and FORCRYPT
		/// columns.
		/// </summary>
		Universal = 1L << 5,
		Encrypt = 1L << 6,
		Sign = 1L << 7,
		Auto = 1L << 8,
		Signing = 1L << 9,
		AUTHENTICATION = 1L << 10,
		AT_KSK = 1L << 11,
		EncipherOrg = 1L << 12,
		EncipherCommon = 1L << 13,
		Auth = 1L << 14,
		All = 1L << 15,
		Any = 1L << 16,
		Template = 1L << 17,
		SIGN = 1L << 18,
		Head = 1L << 19,
		Sygn = 1L << 20,
		Stamp = 1L << 21,
		Document = 1L << 22,
		SignExcangingMode = 1L << 23,
		Encrypting = 1L << 24,
		Encipher = 1L << 25,
		SignDA = 1L << 26,
		Signer = 1L << 27,
		END_DOC = 1L << 28,
		DOC = 1L << 29,
		Cert = 1L << 30,
		Partner = 1L << 31,
		/// <summary>
		/// From here the bits lie above bit 31, so the enum must stay based on long; an int could
		/// not hold them.
		/// </summary>
		StampSign = 1L << 32,
		Print = 1L << 33,
		STAMP = 1L << 34,
		SIGNATURE = 1L << 35,
		ENCRYPTION = 1L << 36,
		SignCert = 1L << 37,
	}
}
