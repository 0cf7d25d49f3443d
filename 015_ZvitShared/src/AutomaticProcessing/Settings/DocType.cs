namespace ZvitShared.AutomaticProcessing.Settings
{
	/// <summary>
	/// The kinds of primary documents (codes of the reference book HBSDOC) that the automatic sending of documents as PDF
	/// by mail takes.
	/// </summary>
	public enum DocType
	{
		IncomePayOrder,
		OutcomePayOrder,
		OutcomePayOrderWithoutTax,
		AccountablePersonMoneyIncomePayOrder,
		AccountablePersonMoneyOutcomePayOrder,
		AccountablePersonMoneyExpenditurePayOrder,
		ControlDocument,
		IDocument,
		ODocument,
		InternalDocument,
		IRequest,
		ORequest,
		IncomeProductWaybill,
		OutcomeProductWaybill,
		ContractWithClient,
		BuhDoc
	}
}
