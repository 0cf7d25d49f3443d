/*
 * Two serializable flags naming the signature checks to run: OCSP and CRL.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class SignCheckParams
	{
		public bool CheckByOCSP;
		public bool CheckByCRL;
	}
}
