namespace ZvitInterface
{
	/// <summary>Which request of a web service's call an error belongs to (numbers in the order the files first name
	/// the values).</summary>
	public enum ErrorRequestType
	{
		Undefined,
		Host
	}
}
