namespace ZvitInterface
{
	/// <summary>
	/// Whether a tax invoice and the accounts of its VAT match: only in the accounts, only in the invoice, in both or in neither.
	/// </summary>
	public enum NDSChkState
	{
		No,
		Nothing,
		OnlyAcc,
		OnlyNakl,
		Yes,
	}
}
