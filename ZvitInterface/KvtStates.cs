namespace ZvitInterface
{
	/// <summary>
	/// The receipt states of a tax invoice's table 1 (ZAGSTT): the request for the invoice first.
	/// </summary>
	public enum KvtStates
	{
		NakRequest,
	}
}
