using System;

namespace ZvitInterface.GovAPI
{
	/// <summary>
	/// A tax office of the budget accounts statement (region and district codes, name); the statement's list of offices
	/// shows its name, and the office picked filters the statement (IGovQry.GetGovBudget).
	/// </summary>
	[Serializable]
	public class TaxInfo
	{
		public int RegionCode { get; set; }
		public int DistrictCode { get; set; }
		public string Name { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
