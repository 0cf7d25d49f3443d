namespace ZvitInterface
{
	/// <summary>
	/// The kinds of a primary document's appendix as RtfAppendixe.AppendixType holds them (a number, sent as the
	/// message item's APTYPE header): Origin, the appendix as the sender attached it, is 0, what the receiver takes
	/// when the header is missing.
	/// </summary>
	public static class AppendixTypes
	{
		public const int Origin = 0;
	}
}
