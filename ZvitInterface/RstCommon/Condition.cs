using System;

namespace ZvitInterface.RstCommon
{
	[Serializable]
	public class Condition
	{
		public ZvitInterface.RstCommon.ConditionType Type;
		public bool Alias;
		public bool UserFilterCond;
		public int GrpId;
		public object Value;
		public string Name;
	}
}
