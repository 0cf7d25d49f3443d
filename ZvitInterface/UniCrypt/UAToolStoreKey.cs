using System;

namespace ZvitInterface.UniCrypt
{
	/// <summary>Where a new key is stored.</summary>
	public enum UAToolStoreKey
	{
		fat16,
	}
}
