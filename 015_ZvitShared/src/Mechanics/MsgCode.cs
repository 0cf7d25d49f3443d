namespace ZvitShared.Mechanics
{
	/// <summary>
	/// The code of a message a block goes out in (Mailer.SendBlockRecipient.MsgCode) beside the numbers the primary
	/// documents' answers give (2 an answer, -1 a document passed forward): the receipt on a tax invoice, numbered 1,
	/// the one free number between them (no file shows it).
	/// </summary>
	public enum MsgCode
	{
		NaklKvt = 1,
	}
}
