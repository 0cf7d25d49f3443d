namespace ZvitInterface
{
	/// <summary>
	/// The kind of a journal row's file by where it came from (IReps.AddCardJournalOperWithSendStt's receiver type):
	/// the file a partner's user sent (2, the number the mail filters give the partners' documents they journal).
	/// </summary>
	public enum DocFileProp
	{
		UserFile = 2,
	}
}
