namespace ZvitShared.Const
{
	/// <summary>
	/// The kinds of the VAT registers and reports: the registers of tax invoices (sales, purchases, returns, the
	/// balance, the individual's) and the kinds of the VAT return.
	/// </summary>
	public enum VATKind
	{
		Sale,
		Purchase,
		Return,
		Balance,
		Fiz,
		Regular,
		Reduced,
		Agricultural,
		MilkMeat,
		Individual,
		RefundUsingCEC,
		VATUANew01082016,
		VATUANew01012020,
	}
}
