using System;

namespace ZvitInterface
{
	/// <summary>
	/// What a certificate is for, as the prolongation list sums it: encryption, signing, or both (their sum), one bit
	/// each.
	/// </summary>
	[Flags]
	public enum Cert_FORCRYPT
	{
		FORCRYPT = 1,
		FORSIGN = 2
	}
}
