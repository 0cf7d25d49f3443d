/*
 * Plain enum whose first member, Default, is 0, its default value.
 */
using System;

namespace ZvitInterface
{
	public enum CertReqACSKType
	{
		Default,
		Fiz,
		AcskTypeWindows,
		AcskTypeFile,
		PROTEC,
		EsealKey,
		VerificationACSK,
		ACSK,
	}
}
