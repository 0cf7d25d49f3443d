namespace ZvitInterface
{
	/// <summary>The state of a partner's query to the VAT register (HBPARTNER.QRYSTT): not found there, found, not to be
	/// queried, queried (answer awaited). Next free numbers in the order the files name them.</summary>
	public enum PartnerQryStatus : short
	{
		NotExists,
		Exists,
		CantQuery,
		Queryed
	}
}
