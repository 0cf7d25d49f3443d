namespace ZvitInterface.RstCommon
{
	/// <summary>How a condition joins the others of its group (Condition.GrpId): And by default, Or where the IFRS register groups its ROUTE conditions.</summary>
	public enum FilterConditionLogicalOperator
	{
		And,
		Or
	}
}
