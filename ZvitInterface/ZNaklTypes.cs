namespace ZvitInterface
{
	/// <summary>
	/// The kinds of tax invoices whose current form the state query asks for by type: the incoming first.
	/// </summary>
	public enum ZNaklTypes
	{
		Income,
	}
}
