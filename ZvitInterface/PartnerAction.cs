namespace ZvitInterface
{
	/// <summary>
	/// What is done to a set of partners at once.
	/// </summary>
	public enum PartnerAction
	{
		Delete,
		MOVE_PARTNER_GROUP,
	}
}
