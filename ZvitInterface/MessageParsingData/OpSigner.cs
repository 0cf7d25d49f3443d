using System;

namespace ZvitInterface.MessageParsingData
{
	[Serializable]
	public class OpSigner
	{
		public byte[] Cert;
		public string DRFO;
		public string EDRPOU;
		public string Issuer;
		public string Name;
		public ZvitInterface.DocSignState SignState;
		public string SN;
		public string Serial;
		public string Title;
		public ZvitInterface.UniCrypt.VerificationOfSignatures Verif;
	}
}
