namespace ZvitInterface
{
	/// <summary>
	/// How the opening of a document uses the template's session (the document attribute "tmpl-using"): take the
	/// session's template, making one when there is none.
	/// </summary>
	public enum TmplReUsingSession
	{
		TrySessionAndCreateIfNeed,
	}
}
