using System;
using System.Runtime.Serialization;

namespace ZvitInterface.RTFDoc
{
	/// <summary>The server's answer when a primary document's template has lost its stored body (its blob).</summary>
	[Serializable]
	public class RTFBlobMissingException : Exception
	{
		public RTFBlobMissingException(string message) : base(message)
		{
		}

		protected RTFBlobMissingException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
