namespace ZvitInterface
{
	/// <summary>
	/// The document flow's states of a document as INakl.GetNaklSendStatuses gives them (NaklStatus numbers):
	/// accepted by the partner, or sent to the partner.
	/// </summary>
	public enum DocflowState
	{
		dsAccepted = (int)NaklStatus.Accepted,
		dsSentTo = (int)NaklStatus.SendPartner,
	}
}
