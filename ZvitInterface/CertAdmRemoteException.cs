/*
 * Exception type that only passes its message and inner exception on to Exception.
 */
using System;

namespace ZvitInterface
{
	public class CertAdmRemoteException : Exception
	{
		public CertAdmRemoteException() { }

		public CertAdmRemoteException(string message) : base(message) { }

		public CertAdmRemoteException(string message, Exception innerException) : base(message, innerException) { }
	}
}
