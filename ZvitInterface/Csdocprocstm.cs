namespace ZvitInterface
{
	/// <summary>The state of a tax invoice's sending (the first of the two states INakl.GetNaklSendStatuses gives).</summary>
	public enum Csdocprocstm
	{
		DocBlank,
		DocDocOrg,
		DocOut,
		DocSendProc,
		DocRetProc,
		DocTaxi
	}
}
