namespace ZvitInterface
{
	/// <summary>
	/// The kind of a primary document's appendix (RtfAppendixe.AppendixType, sent as its number in the message
	/// item's APTYPE header): Origin (0), the file as the sender attached it, what the receiver takes when the
	/// header is missing; Document, another document of the tree attached as the appendix (UCBankDoc opens its card
	/// by the appendix's file name).
	/// </summary>
	public enum AppendixType
	{
		Origin = 0,
		Document = 1,
	}
}
