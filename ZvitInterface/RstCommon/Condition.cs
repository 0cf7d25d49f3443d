using System;

namespace ZvitInterface.RstCommon
{
	[Serializable]
	public class Condition
	{
		public string AdditionalParamName;
		public bool Alias;
		public bool ApplyForSubqueies;
		public System.Type DataType;
		public ZvitInterface.RstCommon.ConditionInSection DefaultSection;
		public int GrpId;
		public string Name;
		public ZvitInterface.RstCommon.ConditionInSection[] SectionConditions;
		public bool Substitution;
		public ZvitInterface.RstCommon.ConditionType Type;
		public bool UserFilterCond;
		public object Value;
		public object Value2;
	}
}
