using System;

namespace ZvitInterface.UniCrypt
{
	/// <summary>The time-stamp policy of a request.</summary>
	public enum UAToolPolicyTsp
	{
		None,
	}
}
