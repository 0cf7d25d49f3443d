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

		/// <summary>
		/// The request of the second kind (the Z01002 and Z02002 families: Z0100203, Z0200201), which goes by the newer
		/// way (sent by mail, signed on the service's side).
		/// </summary>
		public static bool IsCertExtensionReqForm(string charCode)
		{
			return charCode != null && charCode.Length == 8 && (charCode.StartsWith("Z01002") || charCode.StartsWith("Z02002"));
		}
		public static bool IsCertExtensionReqForm(long formCode)
		{
			return IsCertExtensionReqForm(ObjHelper.GetReps.GetCHARCODEByFormCode(formCode));
		}
		public static bool IsCertExtensionReqForm(decimal formCode)
		{
			return IsCertExtensionReqForm((long)formCode);
		}

		/// <summary>
		/// A request to cancel (or block) certificates: the forms 003 and 004 of the Z01 and Z02 families (Z0100301,
		/// Z0100401, Z0200301, Z0200401), whose table TAB1 lists the certificates the request is about.
		/// </summary>
		public static bool IsCertCancelForm(string charCode)
		{
			return IsCertReqForm(charCode) && (charCode.Substring(3, 3) == "003" || charCode.Substring(3, 3) == "004");
		}

		public static bool IsCertCancelForm(long formCode)
		{
			return IsCertCancelForm(ObjHelper.GetReps.GetCHARCODEByFormCode(formCode));
		}
	}
}
