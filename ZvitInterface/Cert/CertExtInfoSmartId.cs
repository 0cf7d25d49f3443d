using System;

namespace ZvitInterface.Cert
{
	[Serializable]
	public class CertExtInfoSmartId
	{
		/// <summary>The invoice's state as the certificate service answers it; null when it gave none.</summary>
		public CertExtInfoSmartIdInformation information;
	}
}
