using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// The documents' check with their signers (the bank income and RRO registers' "check"): the server's check of the
	/// documents, and for each document whose signer the checker has failed (SignerChecker.IsFailed), an error that the
	/// signer holds no certificate of the signing settings.
	/// </summary>
	public static class RepsSignerCheck
	{
		public static List<DocErrorInfo> CheckDocumentList(this IReps reps, List<long> cc, bool p2, SignerChecker checker)
		{
			List<DocErrorInfo> errors = reps.CheckDocumentList(cc, p2) ?? new List<DocErrorInfo>();
			if (checker != null && cc != null)
				foreach (long cardCode in cc)
					if (checker.IsFailed(cardCode))
						errors.Add(new DocErrorInfo { cardCode = cardCode, errorMessage = "Підписувач документа не має сертифіката з налаштувань підписання" });
			return errors;
		}
	}
}
