using System;
using System.Collections.Generic;

namespace ZvitInterface.GovAPI
{
	/// <summary>
	/// What the budget accounts statement of a year can be filtered by (its tax offices, its payment names) and when
	/// its data were last updated (DateTime.MinValue: never).
	/// </summary>
	[Serializable]
	public class GovBudgetParameters
	{
		public List<TaxInfo> TaxList { get; set; }
		public List<string> PaymentNames { get; set; }
		public DateTime LastUpdate { get; set; }
	}
}
