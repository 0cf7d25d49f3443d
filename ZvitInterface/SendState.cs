namespace ZvitInterface
{
	/// <summary>
	/// The send states a register's SENDSTT is compared with by name: <see cref="NaklDel"/> a deleted document,
	/// which the duplicate check of a new report does not count (DocSendStt.Deleted).
	/// </summary>
	public enum SendState
	{
		NaklDel = (int)DocSendStt.Deleted,
	}
}
