/*
 * Serializable element of HBOrgSignsMatrix.Signers: a signer's DRFO and name, an email address and
 * a nullable SendEmail value.
 */
using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class HBSignsDrfoMatrix
	{
		public int Code { get; set; }
		public int? SendEmail { get; set; }
		public int OrgSignsMatrixCode { get; set; }
		public string SignerDrfo { get; set; }
		public string Email { get; set; }
		public string SignerName { get; set; }
	}
}
