using System;

namespace ZvitInterface
{
	[Serializable]
	public class SignInfo
	{
		public string Name;

		public ZvitInterface.DocSignState SignState;
		public string[] Signers;
		public bool SendEmail;
		public bool SaveNextStt;

		public SignInfo()
		{
		}

		public SignInfo(DocSignState signState, string[] signers = null)
		{
			SignState = signState;
			Signers = signers;
		}
	}
}
