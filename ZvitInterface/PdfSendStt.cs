namespace ZvitInterface
{
	/// <summary>
	/// The states of a card's PDF export (SetPdfExpStt): sent by e-mail first.
	/// </summary>
	public enum PdfSendStt
	{
		SSToEmail,
	}
}
