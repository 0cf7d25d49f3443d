using System;

namespace ZvitInterface.GovAPI
{
	/// <summary>
	/// One line of the budget accounts statement of a state query. Its members are properties, since the
	/// statement view binds its labels to them by name.
	/// </summary>
	[Serializable]
	public class GovBudgetItem
	{
		public int VB { get; set; }
		public string BudgetAccountIban { get; set; }
		public object BudgetAccount { get; set; }
		public int UpdateYear { get; set; }
		public string Sti { get; set; }
		public string IDPMNT { get; set; }
		public int RegionCode { get; set; }
		public int DistrictCode { get; set; }
		public string TaxOfficeName { get; set; }
		public string SHOT { get; set; }
		public string Article { get; set; }
		public string PaymentName { get; set; }
		public string RecepientName { get; set; }
		public string RecepientCode { get; set; }
		public string MFO { get; set; }
		public string BudgetBankName { get; set; }
		public decimal Narahovano { get; set; }
		public decimal SPLBD { get; set; }
		public decimal Povernuta { get; set; }
		public decimal Penia { get; set; }
		public decimal Nedoimka { get; set; }
		public decimal Pereplata { get; set; }
		public decimal SldPn { get; set; }
	}
}
