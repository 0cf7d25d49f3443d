/*
 * Error and success names, numbered 0 to 5 as declared.
 */
using System;

namespace ZvitInterface.UniCrypt
{
	public enum CryptErrors
	{
		SCRYPT_NO_ERROR,
		CRCERR_CRYPT_CERT_NOT_TRUSTED,
		CRCERR_CERT_REVOKED,
		NoError,
		CRYPT_OK,
		CE_UAS_BadRootCertificate,
	}
}
