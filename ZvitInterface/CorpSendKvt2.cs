namespace ZvitInterface
{
	/// <summary>
	/// Whether a corporate receiver sends the second receipt, in the order of the settings' list; the data
	/// layers and the mail filter name the same two choices in their own words.
	/// </summary>
	public enum CorpSendKvt2
	{
		DontSend = 0,
		Send = 1,
		Ask = DontSend,
		Yes = Send,
		SendAfterCheck = Send
	}
}
