using System;

namespace ZvitInterface.MessageParsingData
{
	public class RequireDecryptionException : Exception
	{
		public RequireDecryptionException() { }

		public RequireDecryptionException(string message) : base(message) { }

		public RequireDecryptionException(string message, Exception innerException) : base(message, innerException) { }

		/// <summary>The recipients' certificates that the encrypted data names, which the callers decrypt with.</summary>
		public System.Collections.Generic.List<ZvitInterface.UniCrypt.UACertInfo> CryptInfo { get; set; }
	}
}
