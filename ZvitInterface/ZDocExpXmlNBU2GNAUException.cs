/*
 * An exception type that only passes its message and inner exception to Exception's constructors.
 */
using System;

namespace ZvitInterface
{
	public class ZDocExpXmlNBU2GNAUException : Exception
	{
		public ZDocExpXmlNBU2GNAUException() { }

		public ZDocExpXmlNBU2GNAUException(string message) : base(message) { }

		public ZDocExpXmlNBU2GNAUException(string message, Exception innerException) : base(message, innerException) { }
	}
}
