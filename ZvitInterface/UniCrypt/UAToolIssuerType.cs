using System;

namespace ZvitInterface.UniCrypt
{
	/// <summary>Whom a certificate request is issued for.</summary>
	public enum UAToolIssuerType
	{
		Organization,
		User,
	}
}
