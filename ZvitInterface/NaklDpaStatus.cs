namespace ZvitInterface
{
	/// <summary>
	/// Where a tax invoice stands with the tax office (the second state INakl.GetNaklSendStatuses reads): received,
	/// received with its form, sent and accepted, sent.
	/// </summary>
	public enum NaklDpaStatus
	{
		DpaRECEIVED = 0,
		DpaRECEIVED_FORM = 1,
		DpaSENTSUCCESS = 2,
		DpaSENT = 3
	}
}
