using System;

namespace ZvitInterface
{
	[Serializable]
	public class CorpGalsaRixDSParams
	{
		public long? code;
		public bool isAdm;
		public bool isFolder;
		public System.DateTime perDate;
		public ZvitInterface.EPeriodType perType;
		public ZvitInterface.ZFormPartSubSys subSys;
	}
}
