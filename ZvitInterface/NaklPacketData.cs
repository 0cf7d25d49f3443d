using System;

namespace ZvitInterface
{
	[Serializable]
	public class NaklPacketData
	{
		public System.DateTime DocRegDate;
		public string DocRegNum;
		public ZvitInterface.DocFlags Flags;
		public bool FromDPA;
		public string GovFileName;
	}
}
