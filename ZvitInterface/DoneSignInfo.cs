using System;

namespace ZvitInterface
{
	[Serializable]
	public class DoneSignInfo
	{
		public ZvitInterface.CertSk CertSk;
		public string Drfo;
		public string EDRPOU;
		public string PosName;
		public ZvitInterface.DocSignState SignState;
		public string SignerName;

		public DoneSignInfo()
		{
		}

		/// <summary>A signature made with the key at the signing stage.</summary>
		public DoneSignInfo(CertSk certSk, DocSignState signState)
		{
			CertSk = certSk;
			SignState = signState;
		}
	}
}
