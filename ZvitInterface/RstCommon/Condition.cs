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
		/// <summary>How the condition joins the others of its group (GrpId): the IFRS register puts its two ROUTE conditions in one Or group.</summary>
		public ZvitInterface.RstCommon.FilterConditionLogicalOperator LogicalOperator;

		public Condition()
		{
		}

		/// <summary>A copy of the condition (the IFRS register's second ROUTE condition starts as a copy of the first).</summary>
		public Condition(Condition source)
		{
			AdditionalParamName = source.AdditionalParamName;
			Alias = source.Alias;
			ApplyForSubqueies = source.ApplyForSubqueies;
			DataType = source.DataType;
			DefaultSection = source.DefaultSection;
			GrpId = source.GrpId;
			Name = source.Name;
			SectionConditions = source.SectionConditions;
			Substitution = source.Substitution;
			Type = source.Type;
			UserFilterCond = source.UserFilterCond;
			Value = source.Value;
			Value2 = source.Value2;
			LogicalOperator = source.LogicalOperator;
		}
	}
}
