namespace ZvitShared.Const
{
	/// <summary>
	/// The kinds of the VAT reports and registers: the kinds of the VAT return and the registers of tax invoices (the
	/// balance, sales, purchases, returns, the individual's).
	/// </summary>
	public enum VATKind
	{
		Regular,
		RefundUsingCEC,
		Reduced,
		Agricultural,
		MilkMeat,
		Individual,
		VATUANew01082016,
		VATUANew01012020,
		Balance,
		Sale,
		Purchase,
		Return,
		Fiz,
	}
}
