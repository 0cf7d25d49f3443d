using System;

namespace ZvitInterface
{
	[Serializable]
	public class CorpGalsaRixDSParams
	{
		public long? code;
		public long currentorg;
		public bool isAdm;
		public bool isFolder;
		public System.DateTime perDate;
		public ZvitInterface.EPeriodType perType;
		public bool showchildinpacks;
		public ZvitInterface.ZFormPartSubSys subSys;
		public long userId;
	}
}
