using System;

namespace ZvitInterface.UniCrypt
{
	/// <summary>
	/// A time-stamp of a signature: when it was made.
	/// </summary>
	[Serializable]
	public class UATSInfo
	{
		public DateTime GetGenTime { get; set; }
	}
}
