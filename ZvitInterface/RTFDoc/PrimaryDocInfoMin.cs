using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class PrimaryDocInfoMin
	{
		public long FormCode;
		public long CardCode;
	}
}
