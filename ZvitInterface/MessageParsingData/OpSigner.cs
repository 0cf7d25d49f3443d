using System;

namespace ZvitInterface.MessageParsingData
{
	[Serializable]
	public class OpSigner
	{
		public ZvitInterface.DocSignState SignState;
		public ZvitInterface.UniCrypt.VerificationOfSignatures Verif;
		public string DRFO;
	}
}
