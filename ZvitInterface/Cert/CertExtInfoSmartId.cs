using System;

namespace ZvitInterface.Cert
{
	[Serializable]
	public class CertExtInfoSmartId
	{
	}
}
