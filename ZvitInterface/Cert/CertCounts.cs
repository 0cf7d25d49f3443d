using System;

namespace ZvitInterface.Cert
{
	[Serializable]
	public class CertCounts
	{
		public int certCntDir;
		public int certCntEmp;
		public int certCntEnciph;
		public int certCntBuh;
		public int certCnt;
		public int certCntCrypt;
	}
}
