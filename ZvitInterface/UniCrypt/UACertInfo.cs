using System;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public class UACertInfo
	{
		public System.DateTime GetDateEnd;
		public int Type;
		public string SerialVALREREL;
		public string DRFO;
	}
}
