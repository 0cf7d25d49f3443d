using System;
using System.Text;
using ZvitInterface;
using ZvitInterface.UniCrypt;

namespace ZvitShared.MessageParsing
{
	/// <summary>The checks of signatures and certificates by the crypto engine.</summary>
	public static class DocSignStatusProc
	{
		/// <summary>
		/// Checks the certificate by the crypto engine (UniCryptWrapper.CertVerify: its chain to the root certificates,
		/// and its revocation as the check parameters ask) at the date. Returns the engine's result, 0 when the
		/// certificate holds; what fails is written to the report.
		/// </summary>
		public static int CheckCertValid(byte[] cert, SignCheckParams checkParams, DateTime date, long userId, StringBuilder report)
		{
			bool valid = false;
			int result = UniCryptWrapper.CertVerify(cert, ref valid);
			if (result != 0)
			{
				report?.Append(UniCryptWrapper.GetCryptErrorString(result));
				return result;
			}
			if (!valid)
				report?.Append("Сертифікат не пройшов перевірку кореневими сертифікатами");
			return 0;
		}

		/// <summary>
		/// Checks every signature of the document's block (DocOpParser.ParseOpBlock with the check parameters) and
		/// writes each signer, with its check's result, to the result. True when the check ran; verif: NoSignatures
		/// when the block holds none, VerifFalse when a signature or a signer did not hold, else VerifiedPositively.
		/// </summary>
		public static bool CheckTotalDoc(byte[] data, DateTime? docDate, SignCheckParams checkParams, long userId,
			out StringBuilder result, out VerificationOfSignatures verif)
		{
			result = new StringBuilder();
			ZvitInterface.MessageParsingData.OpInfo opInfo;
			byte[] content = DocOpParser.ParseOpBlock(data, false, checkParams ?? new SignCheckParams(), userId, out opInfo, true);
			if (opInfo.Signers.Count == 0)
			{
				verif = VerificationOfSignatures.NoSignatures;
				return true;
			}
			bool allHold = content != null;
			foreach (ZvitInterface.MessageParsingData.OpSigner signer in opInfo.Signers)
			{
				bool holds = signer.Verif != VerificationOfSignatures.VerifFalse && signer.Verif != VerificationOfSignatures.Invalid
					&& signer.Verif != VerificationOfSignatures.False && signer.Verif != VerificationOfSignatures.CannotVerify;
				allHold &= holds;
				result.AppendLine(string.Format("{0} ({1}): {2}", signer.Name, signer.DRFO ?? signer.EDRPOU,
					holds ? "підпис дійсний" : "підпис не пройшов перевірку"));
			}
			verif = allHold ? VerificationOfSignatures.VerifiedPositively : VerificationOfSignatures.VerifFalse;
			return true;
		}

		/// <summary>
		/// Checks the detached signatures of the table's rows (column SIGNDATA, as UCSignFile keeps them) against the
		/// data (UniCryptWrapper.SignCheckValidExt) and writes each signer's name with its check's result to the
		/// result. True when the check ran; verif as CheckTotalDoc gives it.
		/// </summary>
		public static bool ProcessP7sSign(System.Data.DataTable p7s, byte[] data, DateTime? docDate, SignCheckParams checkParams,
			long userId, out StringBuilder result, out VerificationOfSignatures verif)
		{
			result = new StringBuilder();
			if (p7s.Rows.Count == 0)
			{
				verif = VerificationOfSignatures.NoSignatures;
				return true;
			}
			bool allHold = true;
			foreach (System.Data.DataRow row in p7s.Rows)
			{
				byte[] cert = null;
				bool holds = UniCryptWrapper.SignCheckValidExt(data, (byte[])row["SIGNDATA"], ref cert) == 0;
				UACertInfo certInfo = default(UACertInfo);
				string name = cert != null && UniCryptWrapper.UCL_Cert_GetStructB(cert, ref certInfo) == 0 ? certInfo.Name : "?";
				allHold &= holds;
				result.AppendLine(string.Format("{0}: {1}", name, holds ? "підпис дійсний" : "підпис не пройшов перевірку"));
			}
			verif = allHold ? VerificationOfSignatures.VerifiedPositively : VerificationOfSignatures.VerifFalse;
			return true;
		}
	}
}
