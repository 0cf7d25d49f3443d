namespace ZvitInterface
{
	/// <summary>
	/// How a card journal's operation was uploaded (its upload kind column): the e-mail service first.
	/// </summary>
	public enum UploadType
	{
		SD,
	}
}
