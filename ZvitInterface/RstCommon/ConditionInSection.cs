using System;

namespace ZvitInterface.RstCommon
{
	/// <summary>A condition's expression for one section of a register's query.</summary>
	[Serializable]
	public class ConditionInSection
	{
		/// <summary>The join condition (ON) the section's table takes the condition's rows by; null for a plain condition.</summary>
		public string OnExpression;
		public string ParamValueId;
		public string RawExpression;
		public string Section;
		public ZvitInterface.RstCommon.ConditionType Type;
	}
}
