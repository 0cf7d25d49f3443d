using System;

namespace ZvitInterface.GovAPI
{
	/// <summary>One line of the detail of a budget account's statement (IGovQry.GetGovBudgetDet), shown by the detail view.</summary>
	[Serializable]
	public class GovBudgetDetItem
	{
	}
}
