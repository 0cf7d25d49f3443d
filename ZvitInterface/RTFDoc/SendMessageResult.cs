namespace ZvitInterface.RTFDoc
{
	/// <summary>The result of the sending of one primary document's message (RtfDocManagerShared keeps a list of them).</summary>
	public class SendMessageResult
	{
	}
}
