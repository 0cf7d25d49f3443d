namespace ZvitInterface
{
	/// <summary>
	/// The function of a form in a consolidated blank (the FUNC column of its forms): the main form first.
	/// </summary>
	public enum BlankConsFuncKind
	{
		Main,
	}
}
