using System;

namespace ZvitInterface
{
	public class DocOperationException : Exception
	{
		public DocOperationException() { }
		public DocOperationException(string message) : base(message) { }
		public DocOperationException(string message, Exception innerException) : base(message, innerException) { }
		public int OperErrorCode;
	}
}
