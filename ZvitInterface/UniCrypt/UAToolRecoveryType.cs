using System;

namespace ZvitInterface.UniCrypt
{
	/// <summary>How a key may be recovered.</summary>
	public enum UAToolRecoveryType
	{
		Simple,
	}
}
