using System;

namespace ZvitInterface
{
	[Serializable]
	public class BlockedResource
	{
		/// <summary>The session that holds the lock (the client's Globals.SessionId).</summary>
		public Guid SessionId;
	}
}
