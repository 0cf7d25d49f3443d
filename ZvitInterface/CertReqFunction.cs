using System;

namespace ZvitInterface
{
	/// <summary>The forms of the certificate requests.</summary>
	[Serializable]
	public class CertReqFunction
	{
		/// <summary>
		/// A certificate request: a form of the Z01 and Z02 families (Z0100102, Z0200107 ...), the documents that the
		/// request's editor fills and the register of requests sends and deletes.
		/// </summary>
		public static bool IsCertReqForm(string charCode)
		{
			return charCode != null && charCode.Length == 8 && (charCode.StartsWith("Z01") || charCode.StartsWith("Z02"));
		}

		public static bool IsCertReqForm(long formCode)
		{
			return IsCertReqForm(ObjHelper.GetReps.GetCHARCODEByFormCode(formCode));
		}
	}
}
