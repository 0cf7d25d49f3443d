namespace ZvitInterface
{
	/// <summary>The state of a tax invoice's return from its receiver (the second of the two states INakl.GetNaklSendStatuses gives).</summary>
	public enum Cretprocstm
	{
		NoState,
		Ret,
		RetGetSender,
		TaxiDec
	}
}
