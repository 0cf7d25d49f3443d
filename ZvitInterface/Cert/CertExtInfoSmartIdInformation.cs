using System;

namespace ZvitInterface.Cert
{
	/// <summary>The invoice's state in the certificate service's answer: has_payment is 0 (or null) while it is unpaid.</summary>
	[Serializable]
	public class CertExtInfoSmartIdInformation
	{
		public int? has_payment;
	}
}
