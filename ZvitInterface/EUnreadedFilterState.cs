namespace ZvitInterface
{
	/// <summary>
	/// Whether the correspondence journal shows only the unread messages.
	/// </summary>
	public enum EUnreadedFilterState
	{
		none,
		Unreadeds
	}
}
