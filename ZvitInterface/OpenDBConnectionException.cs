using System;

namespace ZvitInterface
{
	/// <summary>
	/// A data layer could not open its database connection; the message names the server, the
	/// database and the cause.
	/// </summary>
	[Serializable]
	public class OpenDBConnectionException : Exception
	{
		public OpenDBConnectionException(string message) : base(message)
		{
		}

		protected OpenDBConnectionException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
