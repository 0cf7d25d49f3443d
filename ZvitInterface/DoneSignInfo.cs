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
	}
}
