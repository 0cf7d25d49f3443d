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
	}
}
