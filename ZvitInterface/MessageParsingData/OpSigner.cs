/*
 * One signer of a signed message: the certificate's bytes, identity fields, signing state and
 * verification result, serialized with its operation.
 */
using System;

namespace ZvitInterface.MessageParsingData
{
	[Serializable]
	public class OpSigner
	{
		public byte[] Cert;
		public string DongleType;
		public string DRFO;
		public string EDRPOU;
		/// <summary>
		/// Kept as text, not bool.
		/// </summary>
		public string IsKeyInDevice;
		public string IsQualified;
		public string Issuer;
		public string Name;
		public ZvitInterface.DocSignState SignState;
		public string SN;
		public string Serial;
		public string Title;
		public ZvitInterface.UniCrypt.VerificationOfSignatures Verif;
	}
}
