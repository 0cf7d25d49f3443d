using System;

namespace ZvitInterface.RstCommon
{
	/// <summary>A condition's expression for one section of a register's query.</summary>
	[Serializable]
	public class ConditionInSection
	{
		public string ParamValueId;
		public string RawExpression;
		public string Section;
		public ZvitInterface.RstCommon.ConditionType Type;
	}
}
