using System;
using System.Runtime.Serialization;

namespace ZvitInterface
{
	/// <summary>The automatic processing service refuses to start or stop; the message says why (the monitor shows it).</summary>
	[Serializable]
	public class StateChangeForbiddenException : Exception
	{
		public StateChangeForbiddenException(string message) : base(message)
		{
		}

		protected StateChangeForbiddenException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
