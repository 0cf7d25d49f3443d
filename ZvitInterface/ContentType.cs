namespace ZvitInterface
{
	/// <summary>
	/// What a file of the DBF import of tax invoices holds (the import form's fields, in their order): the control
	/// file, the invoice's main and table parts, Appendix 2's main and table parts, the receipt, the extraction's
	/// three parts, the signature.
	/// </summary>
	public enum ContentType
	{
		Control,
		MainData,
		Tab1Data,
		MainKindData,
		Tab1KindData,
		Kvt,
		MainEpzn,
		Tab1Epzn,
		Tab2Epzn,
		Sign,
	}
}
