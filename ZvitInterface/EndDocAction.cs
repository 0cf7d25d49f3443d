namespace ZvitInterface
{
	/// <summary>
	/// What is done with a document at the end of its preparing for sending: only exported (it is registered for
	/// signing but not signed), sent with its status, or published on the web.
	/// </summary>
	public enum EndDocAction
	{
		ToExportOnly = 0,
		WithStatus = 1,
		Web = 2
	}
}
