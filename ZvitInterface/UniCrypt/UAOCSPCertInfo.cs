/*
 * One certificate's OCSP status, revocation date and reason, as CadesCheckSign lists them.
 */
using System;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public class UAOCSPCertInfo
	{
		public System.DateTime GetRevocationDate;
		public int certStatus;
		public int crlReason;
	}
}
