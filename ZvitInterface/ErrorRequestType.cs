namespace ZvitInterface
{
	/// <summary>Which request an APIErrorInfo collects the errors of.</summary>
	public enum ErrorRequestType
	{
		Undefined,
		Host
	}
}
