using System;

namespace ZvitInterface
{
	/// <summary>What the search of a partner's certificate found (PartnerInfo.CertState).</summary>
	public enum PartnerCertState
	{
		NotChecked,
		Unknown,
		Ok,
		CertFound,
		CertNotFound,
		HasActualCert,
		NoCertificate,
		NoCertAccess,
		Expired,
		ContactExists,
		UpdateOK,
		Failed,
		NetError,
		ACSKAccessFailed,
		Unavailable,
	}
}
