using System;

namespace ZvitInterface.GovAPI
{
	[Serializable]
	public class GovBudgetItem
	{
		public int VB;
		public object BudgetAccountIban;
		public object BudgetAccount;
	}
}
