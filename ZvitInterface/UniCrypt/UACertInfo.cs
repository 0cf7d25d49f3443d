using System;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public class UACertInfo
	{
		public string DRFO;
		public string EDRPOU;
		public System.DateTime GetDateEnd;
		public string SerialVALREREL;
		public int Type;
		public string subjectKeyIdentifier;
	}
}
