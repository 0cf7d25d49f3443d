namespace ZvitInterface
{
	/// <summary>
	/// Whether a state query's character code is the request's or the answer's: the request first.
	/// </summary>
	public enum ZRequestAnswer
	{
		Request,
	}
}
