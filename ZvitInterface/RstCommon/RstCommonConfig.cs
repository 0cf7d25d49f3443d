using System;

namespace ZvitInterface.RstCommon
{
	[Serializable]
	public class RstCommonConfig
	{
		public ZvitInterface.RstCommon.GalsaRixTypes RstType;
		public bool IsDataSet;
	}
}
