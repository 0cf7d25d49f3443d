namespace ZvitInterface
{
	/// <summary>
	/// The journal operations (CARDJOURNALOPER.OPERTYPE, which holds DocSendStt values) the 1C add-in looks for.
	/// No file shows the number of the entry that holds a sent package's data; it is read as the sent-package state.
	/// </summary>
	public enum CardJournalOperType
	{
		PackageData = (int)DocSendStt.SentPacket,
	}
}
