namespace ZvitInterface
{
	/// <summary>
	/// The way a document of the journal went out (the EXCHANGEWAY column of its operations): through the platform, the
	/// gateway service or by mail.
	/// </summary>
	public enum ExchangeWay
	{
		Cz = 1,
		WebService = 2,
		Post = 3
	}
}
