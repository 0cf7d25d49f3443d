using System;

namespace ZvitInterface
{
	[Serializable]
	public partial class BlockedResource
	{
		/// <summary>The session that holds the lock (the client's Globals.SessionId).</summary>
		public Guid SessionId;
	}
}
