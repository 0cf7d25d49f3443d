using System;

namespace ZvitInterface.GovAPI
{
	[Serializable]
	public class GovBudgetItem
	{
		public int VB;
		public string BudgetAccountIban;
		public object BudgetAccount;
		public int UpdateYear;
		public string Sti;
		public string IDPMNT;
		public int RegionCode;
		public int DistrictCode;
		public string TaxOfficeName;
		public string SHOT;
		public string PaymentName;
		public decimal Narahovano;
		public decimal SPLBD;
		public decimal Povernuta;
		public decimal Penia;
		public decimal Nedoimka;
		public decimal Pereplata;
		public decimal SldPn;
	}
}
