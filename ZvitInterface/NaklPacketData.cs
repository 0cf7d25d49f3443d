using System;

namespace ZvitInterface
{
	[Serializable]
	public class NaklPacketData
	{
		public System.DateTime DocRegDate;
		public ZvitInterface.DocFlags Flags;
		public string DocRegNum;
	}
}
