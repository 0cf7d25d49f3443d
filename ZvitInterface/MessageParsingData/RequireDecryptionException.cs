using System;

namespace ZvitInterface.MessageParsingData
{
	public class RequireDecryptionException : Exception
	{
		public RequireDecryptionException() { }

		public RequireDecryptionException(string message) : base(message) { }

		public RequireDecryptionException(string message, Exception innerException) : base(message, innerException) { }
	}
}
