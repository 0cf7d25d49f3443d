using System;

namespace ZvitInterface.MessageParsingData
{
	[Serializable]
	public class OpSigner
	{
		public string DRFO;
		public string Name;
		public ZvitInterface.DocSignState SignState;
		public ZvitInterface.UniCrypt.VerificationOfSignatures Verif;
	}
}
