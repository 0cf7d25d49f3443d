namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// The edge a template's split field is aligned to (kept by name in the property's settings).
	/// </summary>
	public enum SplitAlign
	{
		Left,
		Right
	}
}
