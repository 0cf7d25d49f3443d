/*
 * Outcomes of loading certificates for callers to branch on: None, the success values, the
 * not-found values, and connection, service and time errors.
 */
using System;

namespace ZvitInterface
{
	public enum LoadCertResult
	{
		None,
		ErrorConnectACSK,
		NotFound,
		OK,
		CertNotFoundEdrpou,
		LoadOk,
		CertSrvError,
		CertsAllReady,
		Success,
		NullResult,
		SideServiceError,
		DateTimeError,
		AlreadyPresentAll,
		NotFoundInACSK,
		FailedToConnectedToACSK,
		AcskNotAvailable,
		CertNotFound,
	}
}
