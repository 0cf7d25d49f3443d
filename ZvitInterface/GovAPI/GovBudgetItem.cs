using System;

namespace ZvitInterface.GovAPI
{
	[Serializable]
	public class GovBudgetItem
	{
	}
}
