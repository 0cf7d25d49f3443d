using System;

namespace ZvitInterface
{
	[Serializable]
	public class ExciseLicenseRstParams
	{
		public ZvitInterface.RstCommon.ConditionsCollection Conditions;
		public bool SingleRecord;
		public bool Summaries;
	}
}
