using System;
using System.Runtime.Serialization;

namespace ZvitInterface
{
	/// <summary>The central reference book's synchronisation found that a partner it would add stands in the firm's book
	/// already (IPartner.SyncWithCentralRefBook with its throw-if-exists flag).</summary>
	[Serializable]
	public class PartnerExistsException : Exception
	{
		public PartnerExistsException(string message) : base(message)
		{
		}

		protected PartnerExistsException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
